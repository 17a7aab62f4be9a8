/*
 * Ends a level when the matching player reaches this trigger. FinishNaw saves progress to
 * PlayerPrefs and sets pusk. FixedUpdate then shrinks the player each physics step until its x
 * scale is 0.1 or below, and starts LoadNextLevel, which fades the screen through ScreenFader and
 * loads the next scene. The This_Lev_N flags set in the inspector choose both the player name
 * accepted and the numbers written to the save keys.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
[ExecuteInEditMode]

public class Finish: MonoBehaviour {
public GameObject FadeObject;
public GameObject PlayerObj;
/// <summary>
/// Snapshot of LevelPackSAVE taken once per FinishNaw call; every comparison in that call uses it,
/// not values written earlier in the same call.
/// </summary>
private int Lev_Naw = 0;
/// <summary>
/// 0 while idle and 1 while the player shrinks; FixedUpdate resets it to 0 before starting the
/// load, so the coroutine starts once.
/// </summary>
private int pusk;
/// <summary>
/// Setting flag N ties this finish to the collider named Player_N and to save value N+1.
/// </summary>
public bool This_Lev_1;
public bool This_Lev_2;
public bool This_Lev_3;
public bool This_Lev_4;
public bool This_Lev_5;
public bool This_Lev_6;
public bool This_Lev_7;
public bool This_Lev_8;
public bool This_Lev_9;
public bool This_Lev_10;
public bool This_Lev_11;
public bool This_Lev_12;
public bool This_Lev_13;
public bool This_Lev_14;
public bool This_Lev_15;
public bool This_Lev_16;
public bool This_Lev_17;
public bool This_Lev_18;
public bool This_Lev_19;
public bool This_Lev_20;




public  void  FixedUpdate (){
// Spins 5 degrees about z every physics step, whether or not the finish has been reached.
gameObject.transform.Rotate (0, 0, 5);

if(pusk == 1){

	// Only x decides when to stop, but both x and y lose 0.2 per step. From a scale of 1, x goes
	// 0.8, 0.6, 0.4, 0.2, then about 0, and the next step takes the else branch.
	if(PlayerObj.transform.localScale.x > 0.1F){PlayerObj.transform.localScale = new Vector3(PlayerObj.transform.localScale.x - 0.2F, PlayerObj.transform.localScale.y, PlayerObj.transform.localScale.z);
	PlayerObj.transform.localScale = new Vector3(PlayerObj.transform.localScale.x, PlayerObj.transform.localScale.y - 0.2F, PlayerObj.transform.localScale.z);
		}
		else{pusk = 0;
			StartCoroutine(LoadNextLevel());
		}

	
}
		

}


/// <summary>
/// Fades to opaque and waits 0.34 seconds of scaled time. It then loads scene 1 after level 20 and
/// scene 2 after any other level.
/// </summary>
public  IEnumerator  LoadNextLevel (){
		ScreenFader fader = (ScreenFader)FadeObject.GetComponent(typeof(ScreenFader));
		fader.RihtPlus();
		yield return new WaitForSeconds(0.34F);
    if(This_Lev_20)Application.LoadLevel(1);
    else Application.LoadLevel(2);
}




public  void  OnTriggerEnter2D ( Collider2D other  ){
	 
	// Each check stands alone: a collider named Player_N triggers only when flag N is set, and
	// other colliders are ignored.
	if(This_Lev_1 && other.gameObject.name == ("Player_1"))FinishNaw ();
    if(This_Lev_2 && other.gameObject.name == ("Player_2"))FinishNaw ();
	if(This_Lev_3 && other.gameObject.name == ("Player_3"))FinishNaw ();
    if(This_Lev_4 && other.gameObject.name == ("Player_4"))FinishNaw ();
	if(This_Lev_5 && other.gameObject.name == ("Player_5"))FinishNaw ();
    if(This_Lev_6 && other.gameObject.name == ("Player_6"))FinishNaw ();
	if(This_Lev_7 && other.gameObject.name == ("Player_7"))FinishNaw ();
    if(This_Lev_8 && other.gameObject.name == ("Player_8"))FinishNaw ();
	if(This_Lev_9 && other.gameObject.name == ("Player_9"))FinishNaw ();
    if(This_Lev_10 && other.gameObject.name == ("Player_10"))FinishNaw ();
	if(This_Lev_11 && other.gameObject.name == ("Player_11"))FinishNaw ();
    if(This_Lev_12 && other.gameObject.name == ("Player_12"))FinishNaw ();
	if(This_Lev_13 && other.gameObject.name == ("Player_13"))FinishNaw ();
    if(This_Lev_14 && other.gameObject.name == ("Player_14"))FinishNaw ();
	if(This_Lev_15 && other.gameObject.name == ("Player_15"))FinishNaw ();
    if(This_Lev_16 && other.gameObject.name == ("Player_16"))FinishNaw ();
	if(This_Lev_17 && other.gameObject.name == ("Player_17"))FinishNaw ();
    if(This_Lev_18 && other.gameObject.name == ("Player_18"))FinishNaw ();
	if(This_Lev_19 && other.gameObject.name == ("Player_19"))FinishNaw ();
    if(This_Lev_20 && other.gameObject.name == ("Player_20"))FinishNaw ();
    
	}



public  void  FinishNaw (){
	// GetFloat returns 0 for a missing key, so a fresh save counts as below every level.
	Lev_Naw = (int)PlayerPrefs.GetFloat("LevelPackSAVE");

    //Пріорітет 1
	if(This_Lev_1 && Lev_Naw <= 1) PlayerPrefs.SetFloat("LevelPackSAVE",2);
    // With the level 1 line above, these raise LevelPackSAVE to N+1 only when saved progress is at
    // most N, so it never drops. Finishing level 3 with 7 saved leaves 7; with 3 saved it writes
    // 4.
    if(This_Lev_2 && Lev_Naw <= 2) PlayerPrefs.SetFloat("LevelPackSAVE",3);
	if(This_Lev_3 && Lev_Naw <= 3) PlayerPrefs.SetFloat("LevelPackSAVE",4);
    if(This_Lev_4 && Lev_Naw <= 4) PlayerPrefs.SetFloat("LevelPackSAVE",5);
	if(This_Lev_5 && Lev_Naw <= 5) PlayerPrefs.SetFloat("LevelPackSAVE",6);
    if(This_Lev_6 && Lev_Naw <= 6) PlayerPrefs.SetFloat("LevelPackSAVE",7);
	if(This_Lev_7 && Lev_Naw <= 7) PlayerPrefs.SetFloat("LevelPackSAVE",8);
    if(This_Lev_8 && Lev_Naw <= 8) PlayerPrefs.SetFloat("LevelPackSAVE",9);
	if(This_Lev_9 && Lev_Naw <= 9) PlayerPrefs.SetFloat("LevelPackSAVE",10);
    if(This_Lev_10 && Lev_Naw <= 10) PlayerPrefs.SetFloat("LevelPackSAVE",11);
	if(This_Lev_11 && Lev_Naw <= 11) PlayerPrefs.SetFloat("LevelPackSAVE",12);
    if(This_Lev_12 && Lev_Naw <= 12) PlayerPrefs.SetFloat("LevelPackSAVE",13);
	if(This_Lev_13 && Lev_Naw <= 13) PlayerPrefs.SetFloat("LevelPackSAVE",14);
    if(This_Lev_14 && Lev_Naw <= 14) PlayerPrefs.SetFloat("LevelPackSAVE",15);
	if(This_Lev_15 && Lev_Naw <= 15) PlayerPrefs.SetFloat("LevelPackSAVE",16);
    if(This_Lev_16 && Lev_Naw <= 16) PlayerPrefs.SetFloat("LevelPackSAVE",17);
	if(This_Lev_17 && Lev_Naw <= 17) PlayerPrefs.SetFloat("LevelPackSAVE",18);
    if(This_Lev_18 && Lev_Naw <= 18) PlayerPrefs.SetFloat("LevelPackSAVE",19);
    if(This_Lev_19 && Lev_Naw <= 19) PlayerPrefs.SetFloat("LevelPackSAVE",20);
    if(This_Lev_20 && Lev_Naw <= 20) PlayerPrefs.SetFloat("LevelPackSAVE",21);
       
       //Пріорітет 2
   if(This_Lev_1) PlayerPrefs.SetFloat("LevelPackNawGet",2);
    // Written whatever the saved progress is, for flags 1 to 19; with flag 20 this key keeps its
    // old value.
    if(This_Lev_2) PlayerPrefs.SetFloat("LevelPackNawGet",3);
	if(This_Lev_3) PlayerPrefs.SetFloat("LevelPackNawGet",4);
    if(This_Lev_4) PlayerPrefs.SetFloat("LevelPackNawGet",5);
	if(This_Lev_5) PlayerPrefs.SetFloat("LevelPackNawGet",6);
    if(This_Lev_6) PlayerPrefs.SetFloat("LevelPackNawGet",7);
	if(This_Lev_7) PlayerPrefs.SetFloat("LevelPackNawGet",8);
    if(This_Lev_8) PlayerPrefs.SetFloat("LevelPackNawGet",9);
	if(This_Lev_9) PlayerPrefs.SetFloat("LevelPackNawGet",10);
    if(This_Lev_10) PlayerPrefs.SetFloat("LevelPackNawGet",11);
	if(This_Lev_11) PlayerPrefs.SetFloat("LevelPackNawGet",12);
    if(This_Lev_12) PlayerPrefs.SetFloat("LevelPackNawGet",13);
	if(This_Lev_13) PlayerPrefs.SetFloat("LevelPackNawGet",14);
    if(This_Lev_14) PlayerPrefs.SetFloat("LevelPackNawGet",15);
	if(This_Lev_15) PlayerPrefs.SetFloat("LevelPackNawGet",16);
    if(This_Lev_16) PlayerPrefs.SetFloat("LevelPackNawGet",17);
	if(This_Lev_17) PlayerPrefs.SetFloat("LevelPackNawGet",18);
    if(This_Lev_18) PlayerPrefs.SetFloat("LevelPackNawGet",19);
    if(This_Lev_19) PlayerPrefs.SetFloat("LevelPackNawGet",20);
// Arms the shrink in FixedUpdate, then zeroes x and y velocity so the player stops at the finish.
pusk = 1;
         PlayerObj.rigidbody2D.velocity = new Vector2(0, PlayerObj.rigidbody2D.velocity.y);
         PlayerObj.rigidbody2D.velocity = new Vector2(PlayerObj.rigidbody2D.velocity.x, 0);
    }
}
