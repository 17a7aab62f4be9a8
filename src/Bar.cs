/*
 * On tap, waits 0.81 s, sets pusk so FixedUpdate keeps calling RihtPlus, then 0.44 s later loads
 * scene 1 (ThisMenu) or 2 (ThisReset).
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class Bar : MonoBehaviour
{
    public bool ThisMenu;
    public bool ThisReset;
    public GameObject FonScript;
    private int pusk;
    public virtual IEnumerator OnMouseDown()
    {
        if (ThisMenu)
        {
            yield return new WaitForSeconds(0.81f);
            pusk = 1;
            yield return new WaitForSeconds(0.44f);
            Application.LoadLevel(1);
        }
        if (ThisReset)
        {
            yield return new WaitForSeconds(0.81f);
            pusk = 1;
            yield return new WaitForSeconds(0.44f);
            Application.LoadLevel(2);
        }
    }
    public virtual void FixedUpdate()
    {
        if (pusk == 1)
        {
            // Needs FonScript to carry a ScreenFader; looked up every fixed step while pusk is 1.
            ScreenFader fader = (ScreenFader)FonScript.GetComponent(typeof(ScreenFader));
            fader.RihtPlus();
        }
    }
}
