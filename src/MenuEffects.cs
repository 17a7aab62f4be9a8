/*
 * Toggles a saved on/off effects setting on each click. The setting picks which of EffectsYes and
 * EffectsNo is active and moves EffectsNaw between layer 8 and layer 0. Start applies the stored
 * value at once, while a click applies and saves it after a 0.81 s delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] [ExecuteInEditMode]
public class MenuEffects : MonoBehaviour
{
	public GameObject EffectsYes;
	public GameObject EffectsNo;
	public GameObject EffectsNaw;

	private float SaveEffects;
    

	public virtual void Start() 
	{
		// A missing key defaults to on (1), and that value is written after the delay so later
		// runs find the key.
		if (PlayerPrefs.HasKey("SaveEffects"))  SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
        else
        {
			SaveEffects = 1;
			StartCoroutine(SaveInform());
        }


		GlobalControlNaw();
	}


	public virtual void OnMouseDown() 
	{
		// Any value other than 0 counts as on, so a click from on always stores exactly 0.
		if (SaveEffects == 0) SaveEffects = 1;
		else SaveEffects = 0;

		StartCoroutine(SaveInform());
		StartCoroutine(GlobalControl());
	}
    
	public virtual IEnumerator SaveInform() 
	{
		yield return new WaitForSeconds(0.81f);
		PlayerPrefs.SetFloat("SaveEffects", SaveEffects);
		PlayerPrefs.Save();
	}
    
	public virtual IEnumerator GlobalControl() 
	{
       if (SaveEffects == 0)
        {
		yield return new WaitForSeconds(0.81f);
			EffectsYes.SetActive(false);
			EffectsNo.SetActive(true);

            EffectsNaw.layer = 8;
        }

        else
        {
		yield return new WaitForSeconds(0.81f);
			EffectsYes.SetActive(true);
			EffectsNo.SetActive(false);

            EffectsNaw.layer = 0;
        }
    }

	public virtual void GlobalControlNaw() 
	{
		if (SaveEffects == 0)
		{
			EffectsYes.SetActive(false);
			EffectsNo.SetActive(true);
   
            EffectsNaw.layer = 8;
        }

        else
        {
			EffectsYes.SetActive(true);
			EffectsNo.SetActive(false);

            EffectsNaw.layer = 0;
       }
    }
}
