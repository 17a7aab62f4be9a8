/*
 * Pause button: when Pause is set, a click waits 0.81 seconds and then stops time and audio, and
 * the next click resumes them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
[ExecuteInEditMode]

public class RotationConstruction: MonoBehaviour {

public  bool  Pause;  				
public  GameObject  PauseT;			
public  GameObject  Continue;			
	
	//Паузировка 
	private  int  Pusk  =  0;
	private  int  PausAud;
public  IEnumerator OnMouseDown (){ 
 if (Pause == true) 
  if(Time.timeScale == 1){ 
  	  yield return new WaitForSeconds(0.81F);
    Time.timeScale = 0;
    AudioListener.pause = true;
    PauseT.SetActive(false); 
    Continue.SetActive(true);
}
else {
// Time resumes before the wait, because WaitForSeconds uses scaled time and would never finish at
// timeScale 0. Audio resumes only if SaveSound is 1.
Time.timeScale = 1;
PausAud = (int)PlayerPrefs.GetFloat("SaveSound");
  	  yield return new WaitForSeconds(0.81F);
PauseT.SetActive(true); 
Continue.SetActive(false);
if(PausAud == 1){AudioListener.pause = false;}
}
}
}
