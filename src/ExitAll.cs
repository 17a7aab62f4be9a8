/*
 * Each flag set opens its page on tap; both set opens both, neither set does nothing.
 */
using UnityEngine;

public class ExitAll : MonoBehaviour
{
    public bool This_Vk;
    public bool This_Rate;
    public virtual void OnMouseDown()
    {
        if (This_Vk)
            Application.OpenURL("http://vk.com/sample_studio_club");
        if (This_Rate)
            Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
    }
}
