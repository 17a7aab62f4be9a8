/*
 * Splash sequence: FixedUpdate fades Embl in by 0.05 alpha per step, StopF holds it for 4 seconds
 * while Stop is 1, then it fades out and End loads scene index 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Start : MonoBehaviour {
public SpriteRenderer Embl;
 private int Stop;

public void FixedUpdate ()
{

if (Stop == 0)
{
		if (Embl.color.a < 1)
		{
		Embl.color = new Color(Embl.color.r, Embl.color.g, Embl.color.b, Embl.color.a + 0.05f);
		}
		else
		{
		Stop = 1;
		StartCoroutine(StopF());
		}
}

if (Stop == 2)
{
if (Embl.color.a > 0)
 {
 Embl.color = new Color(Embl.color.r, Embl.color.g, Embl.color.b, Embl.color.a - 0.05f);
 }
 else 
 {
	Stop = 0;
	End();
 	}
}
}

public IEnumerator StopF ()
{
yield return new WaitForSeconds(4);
Stop = 2;
}

public void End ()
{
Application.LoadLevel(1);
}
}
