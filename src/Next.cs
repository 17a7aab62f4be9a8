/*
 * Reads saved progress the same way as LevelSelect; above 20 it shows TapNext, otherwise it hides
 * its own object.
 */
using UnityEngine;
[ExecuteInEditMode]
[System.Serializable]
public class Next : MonoBehaviour {
 
   private int Level;
   public GameObject TapNext;

public void Start ()
{
 	if (PlayerPrefs.HasKey("LevelPackSAVE"))
        Level = (int) PlayerPrefs.GetFloat("LevelPackSAVE");
		else
		Level = 1;
	Open();
}

public void Open ()
{
if (Level>20)
 {
    TapNext.SetActive(true);
 }
 else
 {
    gameObject.SetActive(false);
 }
}
}
