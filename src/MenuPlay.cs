/*
 * Drives menu transitions from a click. OnMouseDown runs as a coroutine, waits 0.81 s and sets
 * pusk to a direction code, and FixedUpdate then moves objects 0.2 units per call through ordered
 * stages. Code 1 clears the buttons and lowers LevelPack, -1 reverses that, and 2 and -2 slide
 * LevelPack left and back. When the last stage reaches its limit, paused becomes 1 and movement
 * stops until the next click resets it to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] [ExecuteInEditMode]
public class MenuPlay : MonoBehaviour
{ 
	public GameObject Companion;
	public bool GoMenuPack, GoMenuMain, GoNextLevels, GoBackLevels;

	private int pusk, paused;
	public int Dopusk;
	
	public GameObject Play;
	public GameObject Effects;
	public GameObject Sounds;
	public GameObject Exits;
	
	public GameObject LevelPack;
	public GameObject MainPack;
	public SpriteRenderer Next;

	public GameObject NextG;
	public GameObject GlobalNext;

	
	public virtual IEnumerator OnMouseDown() 
	{
		// The flags are checked in sequence, each with its own delay, so if several are set the
		// last one wins once the delays have added up.
		if (GoMenuPack) 
		{
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = 1;
		}

		if (GoMenuMain) 
		{
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = -1;
		}

		// Moving forward needs Dopusk above 10; at 10 or less this flag is ignored.
		if (GoNextLevels) 
			if (Dopusk > 10)
			{
				yield return new WaitForSeconds(0.81f);
				paused = 0;
				pusk = 2;
			}

		if (GoBackLevels) 
		{
			yield return new WaitForSeconds(0.81f);
			paused = 0;
			pusk = -2;
		}
	}
    
	public virtual void FixedUpdate() 
	{
		// Stage order: the buttons rise until Effects reaches y 3. Then Play swings down-left,
		// turning 10 degrees per call, while Companion sinks and GlobalNext moves up-right, until
		// Play is at or below y -7.6. Finally LevelPack drops to y 0.2.
		if (pusk == 1) 
			if (paused == 0)
				if (this.Effects.transform.position.y < 3)
				{
					Vector3 trans = this.Effects.transform.position; trans.y = 
						this.Effects.transform.position.y + 0.2f; this.Effects.transform.position = trans;

					Vector3 trans1 = Sounds.transform.position; trans1.y = 
						Sounds.transform.position.y + 0.2f; Sounds.transform.position = trans1;

					Vector3 trans2 = Exits.transform.position; trans2.y = 
						Exits.transform.position.y + 0.2f; Exits.transform.position = trans2;
                }
				else if (Play.transform.position.y > -7.6f)
				{
					Vector3 trans = Play.transform.position; trans.y = 
						Play.transform.position.y-0.2f; Play.transform.position = trans;

					Vector3 trans1 = Play.transform.position; trans1.x = 
						Play.transform.position.x - 0.2f; Play.transform.position = trans1;

					Vector3 trans3 = Companion.transform.position; trans3.y = 
						Companion.transform.position.y - 0.2f; Companion.transform.position = trans3;

					Play.transform.Rotate(0, 0 , 10);

					Vector3 trans2 = GlobalNext.transform.position; trans2.y = 
						GlobalNext.transform.position.y+0.2f; GlobalNext.transform.position = trans2;

					Vector3 trans4 = GlobalNext.transform.position; trans4.x = 
						GlobalNext.transform.position.x + 0.1f; GlobalNext.transform.position = trans4;

					GlobalNext.transform.Rotate(0, 0 , 10);
				}
                else if (LevelPack.transform.position.y > 0.2f)
                {
					Vector3 transD = LevelPack.transform.position; transD.y = 
						LevelPack.transform.position.y - 0.2f; LevelPack.transform.position = transD;
                }
				else paused = 1;

		// Reverses code 1: LevelPack rises to y 10, then Play climbs back to y 0 with Companion
		// and GlobalNext, then the buttons come down to y 0.2.
		if (pusk == -1) 
			if (paused == 0)
				if (LevelPack.transform.position.y < 10)
				{
					Vector3 transD = LevelPack.transform.position; transD.y = 
						LevelPack.transform.position.y + 0.2f; LevelPack.transform.position = transD;
				}
				else if (Play.transform.position.y < 0)
				{
					Vector3 trans = Play.transform.position; trans.y = 
						Play.transform.position.y+0.2f; Play.transform.position = trans;

					Vector3 trans2 = Play.transform.position; trans2.x = 
						Play.transform.position.x + 0.2f; Play.transform.position = trans2;

					Vector3 trans3 = Companion.transform.position; trans3.y = 
						Companion.transform.position.y + 0.2f; Companion.transform.position = trans3;

					Play.transform.Rotate(0, 0, -10);

					Vector3 trans1 = GlobalNext.transform.position; trans1.y = 
						GlobalNext.transform.position.y - 0.2f; GlobalNext.transform.position = trans1;

					Vector3 trans4 = GlobalNext.transform.position; trans4.x = 
						GlobalNext.transform.position.x - 0.1f; GlobalNext.transform.position = trans4;

					GlobalNext.transform.Rotate(0, 0 , -10);
				}
				else if (this.Effects.transform.position.y > 0.2f)
				{
					Vector3 transA = this.Effects.transform.position; transA.y = 
						this.Effects.transform.position.y - 0.2f; this.Effects.transform.position = transA;

					Vector3 transB = Sounds.transform.position; transB.y = 
						Sounds.transform.position.y - 0.2f; Sounds.transform.position = transB;

					Vector3 transC = Exits.transform.position; transC.y = 
						Exits.transform.position.y - 0.2f; Exits.transform.position = transC;
				}
				else paused = 1;

        if (pusk == 2)
			if (paused == 0)
				if (LevelPack.transform.position.x > -15)
				{
					Vector3 transD = LevelPack.transform.position; transD.x = 
						LevelPack.transform.position.x - 0.2f; LevelPack.transform.position = transD;
				}
				else paused = 1;

		if (pusk == -2)
			if (paused == 0)
				if (LevelPack.transform.position.x < 0)
				{
					Vector3 transD = LevelPack.transform.position; transD.x = 
						LevelPack.transform.position.x + 0.2f; LevelPack.transform.position = transD;
				}
				else paused = 1;
	}
}
