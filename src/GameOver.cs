/*
 * Plays the death effect once OverProcess is called. Each physics step lowers green, blue and
 * alpha of both player sprites by 0.03, tinting them red as they fade. When PlayerSprite's green
 * reaches 0 or less, Reload fades the screen and loads scene 2.
 */
using UnityEngine;
using System.Collections;
using System;


[System.Serializable]
[ExecuteInEditMode]

public class GameOver: MonoBehaviour {
public GameObject Player;
public SpriteRenderer PlayerSprite;
public SpriteRenderer PlayerSpritePassiv;
public GameObject CameraObject;
public GameObject Finish;
private int stop;
private int pusk;

public  void  FixedUpdate (){
if(pusk == 1){
	// Only PlayerSprite's green decides when to stop. From green 1 this takes 34 steps, since 33
	// steps leave about 0.01.
	if(PlayerSprite.color.g > 0){
	PlayerSprite.color = new Color(PlayerSprite.color.r, PlayerSprite.color.g - 0.03F, PlayerSprite.color.b, PlayerSprite.color.a);
	PlayerSprite.color = new Color(PlayerSprite.color.r, PlayerSprite.color.g, PlayerSprite.color.b - 0.03F, PlayerSprite.color.a);
	PlayerSprite.color = new Color(PlayerSprite.color.r, PlayerSprite.color.g, PlayerSprite.color.b, PlayerSprite.color.a - 0.03F);
	PlayerSpritePassiv.color = new Color(PlayerSpritePassiv.color.r, PlayerSpritePassiv.color.g - 0.03F, PlayerSpritePassiv.color.b, PlayerSpritePassiv.color.a);
	PlayerSpritePassiv.color = new Color(PlayerSpritePassiv.color.r, PlayerSpritePassiv.color.g, PlayerSpritePassiv.color.b - 0.03F, PlayerSpritePassiv.color.a);
	PlayerSpritePassiv.color = new Color(PlayerSpritePassiv.color.r, PlayerSpritePassiv.color.g, PlayerSpritePassiv.color.b, PlayerSpritePassiv.color.a - 0.03F);
}
		else{pusk = 0;
			StartCoroutine(Reload());
		}
	}

}

public  void  OverProcess (){
	pusk = 1;
	}

public  IEnumerator  Reload (){
		ScreenFader fader = (ScreenFader)CameraObject.GetComponent(typeof(ScreenFader));
		fader.RihtPlus();
		// Waits 0.34 seconds of scaled time while ScreenFader raises its overlay.
		yield return new WaitForSeconds(0.34F);
    Application.LoadLevel(2);
}
} 
