/*
 * Toggles a saved sound setting on click, pausing or resuming audio through AudioListener and
 * swapping SoundsYes and SoundsNo. Start applies the stored value at once, while a click saves
 * immediately but applies after 0.81 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] [ExecuteInEditMode]
public class MenuSound : MonoBehaviour
{
	public GameObject SoundsYes;
	public GameObject SoundsNo;

	private float SaveSound;
    

	public virtual void Start() 
	{
		if (PlayerPrefs.HasKey("SaveSound"))  SaveSound = PlayerPrefs.GetFloat("SaveSound");
        else
        {
			SaveSound = 1;
			// Unlike the effects toggle, the default of on (1) is saved at once, with no delay.
			SaveInform();
        }


		GlobalControlNaw();
	}


	public virtual void OnMouseDown() 
	{
		// Any nonzero stored value counts as on.
		if (SaveSound == 0) SaveSound = 1;
		else SaveSound = 0;

		SaveInform();
		StartCoroutine(GlobalControl());
	}
    
	public virtual void SaveInform() 
	{
		PlayerPrefs.SetFloat("SaveSound", SaveSound);
		PlayerPrefs.Save();
	}
    
	public virtual IEnumerator GlobalControl() 
	{
       if (SaveSound == 0)
        {
		yield return new WaitForSeconds(0.81f);
			// AudioListener.pause is global, so it affects all playing audio, not only this
			// object.
			AudioListener.pause = true;
			SoundsYes.SetActive(false);
			SoundsNo.SetActive(true);
        }

        else
        {
		yield return new WaitForSeconds(0.81f);
			AudioListener.pause = false;
			SoundsYes.SetActive(true);
			SoundsNo.SetActive(false);
        }
    }

	public virtual void GlobalControlNaw() 
	{
       if (SaveSound == 0)
        {
			AudioListener.pause = true;
			SoundsYes.SetActive(false);
			SoundsNo.SetActive(true);
        }

        else
        {
			AudioListener.pause = false;
			SoundsYes.SetActive(true);
			SoundsNo.SetActive(false);
       }
    }
}
