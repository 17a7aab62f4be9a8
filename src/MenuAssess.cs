/*
 * Ends the app 0.81 s after its collider is clicked. With Yes set, it first stores 1 under
 * "assesWhat", which MenuExit reads to skip its prompt, and opens the external store link.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] [ExecuteInEditMode]
public class MenuAssess : MonoBehaviour
{
	public bool No;
	public bool Yes;
    
	public virtual void OnMouseDown() 
	{
		if (Yes) 
		{
			StartCoroutine(YesDo());
		}
        
		if (No) 
		{
			StartCoroutine(NoDo());
		}
	}
    
	public virtual IEnumerator YesDo() 
	{
		yield return new WaitForSeconds(0.81f);
		PlayerPrefs.SetFloat("assesWhat", 1);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=RalraRel");			
		Application.Quit();
	}
    
	public virtual IEnumerator NoDo() 
	{
		yield return new WaitForSeconds(0.81f);
		Application.Quit();
	}
}
