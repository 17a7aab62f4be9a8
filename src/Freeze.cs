/*
 * Toggles a freeze on the player, limited by a count of uses. Freezing stops all motion, sets
 * gravity to 0, swaps TapUnTap for TapTap, shows PlayerFreeze and spends one chance. Unfreezing
 * restores gravity 2 and shows the digit object for the chances left. Start applies the state
 * chosen by FreezeNaw, and OnMouseDown flips it; an active TapUnTap marks the unfrozen state.
 */
using UnityEngine;

[System.Serializable]

[ExecuteInEditMode]

public class Freeze: MonoBehaviour {
public bool FreezeNaw;
public GameObject Player;
public GameObject PlayerFreeze;
public GameObject TapUnTap;
public GameObject TapTap;

/// <summary>
/// Freezes left; RendChance shows a digit only for values 0 to 10.
/// </summary>
public int chance;
public GameObject Namber_naw;
public GameObject number0;
public GameObject number1;
public GameObject number2;
public GameObject number3;
public GameObject number4;
public GameObject number5;
public GameObject number6;
public GameObject number7;
public GameObject number8;
public GameObject number9;
public GameObject number10;
private bool clickable = true;
public void Start (){

if(FreezeNaw){
// Freezing needs the unfrozen state and at least one chance; otherwise Start changes nothing.
if(TapUnTap.activeInHierarchy && chance > 0){
TapUnTap.SetActive(false);
TapTap.SetActive(true);
PlayerFreeze.SetActive(true);
//Для заморозки та стопу
          Player.rigidbody2D.velocity = new Vector2(0, Player.rigidbody2D.velocity.y);
          // Clears x, then y, and spin below, so the player holds still with gravity off.
          Player.rigidbody2D.velocity = new Vector2(Player.rigidbody2D.velocity.x, 0);
          Player.rigidbody2D.angularVelocity =0;
          Player.rigidbody2D.gravityScale = 0;
    chance = chance- 1;
    RendChanceZero();
    Namber_naw.SetActive(true);

         }
}
else{
TapUnTap.SetActive(true);
TapTap.SetActive(false);
PlayerFreeze.SetActive(false);
Player.rigidbody2D.gravityScale = 2;
RendChance();
Namber_naw.SetActive(false);
}
              }

public void OnMouseDown (){
if(clickable){
// While unfrozen, a click freezes only if chance is above 0, so with none left it does nothing.
// While frozen, a click always unfreezes at no cost.
if(TapUnTap.activeInHierarchy)
	{if(chance > 0){
	              TapUnTap.SetActive(false);
	              TapTap.SetActive(true);
	              PlayerFreeze.SetActive(true);

	//Для заморозки та стопу
	          Player.rigidbody2D.velocity = new Vector2(0, Player.rigidbody2D.velocity.y);
	          Player.rigidbody2D.velocity = new Vector2(Player.rigidbody2D.velocity.x, 0);
	          Player.rigidbody2D.angularVelocity =0;
	          Player.rigidbody2D.gravityScale = 0;
	    chance = chance- 1;
	    // All digits stay hidden while frozen. Example: chance 3 becomes 2 here, and number2
	    // appears on unfreezing.
	    RendChanceZero();
	    Namber_naw.SetActive(true);
	        }
	}
else
	{
	TapUnTap.SetActive(true);
	TapTap.SetActive(false);
	PlayerFreeze.SetActive(false);
	Player.rigidbody2D.gravityScale = 2;
	RendChance();
	Namber_naw.SetActive(false);
	}
}
}

public void RendChanceZero (){
number0.SetActive(false);
number1.SetActive(false);
number2.SetActive(false);
number3.SetActive(false);
number4.SetActive(false);
number5.SetActive(false);
number6.SetActive(false);
number7.SetActive(false);
number8.SetActive(false);
number9.SetActive(false);
number10.SetActive(false);
              }

public void RendChance (){
number0.SetActive(false);
number1.SetActive(false);
number2.SetActive(false);
number3.SetActive(false);
number4.SetActive(false);
number5.SetActive(false);
number6.SetActive(false);
number7.SetActive(false);
number8.SetActive(false);
number9.SetActive(false);
number10.SetActive(false);

  // At 0 it also clears InMenu_Tap on a DragTap component, which must be on this same GameObject.
  if(chance == 0){number0.SetActive(true); 
(gameObject.GetComponent(typeof(DragTap))as DragTap).InMenu_Tap = false;
}
  if(chance == 1)number1.SetActive(true);
  if(chance == 2)number2.SetActive(true);
  if(chance == 3)number3.SetActive(true);
  if(chance == 4)number4.SetActive(true);
  if(chance == 5)number5.SetActive(true);
  if(chance == 6)number6.SetActive(true);
  if(chance == 7)number7.SetActive(true);
  if(chance == 8)number8.SetActive(true);
  if(chance == 9)number9.SetActive(true);
  if(chance == 10)number10.SetActive(true);

              }
}
