/*
 * Level-select screen for a pack of twenty levels. On start it reads the saved progress value and
 * tints each level sprite white if the level is reached or grey if not. A click checks, for each
 * This_N flag set in the Inspector, level N against that progress, waits, stores N under
 * "LevelPackNawGet" and raises pusk. FixedUpdate then slides Pack_1 upward, and at the top Load
 * fades through the ScreenFader on FonBlack and loads scene 2.
 */
using UnityEngine;
using System.Collections;
[ExecuteInEditMode]
[System.Serializable]
public class LevelSelect : MonoBehaviour {

public GameObject Pack_1;
public GameObject FonBlack;
 /// <summary>
 /// Set to 1 by OnMouseDown to start the upward slide in FixedUpdate, and cleared when the slide
 /// ends so Load is started once per slide.
 /// </summary>
 private int pusk;

 public SpriteRenderer Lev_1;
 public SpriteRenderer Lev_2;
 public SpriteRenderer Lev_3;
public SpriteRenderer Lev_4;
public SpriteRenderer Lev_5;
public SpriteRenderer Lev_6;
public SpriteRenderer Lev_7;
public SpriteRenderer Lev_8;
public SpriteRenderer Lev_9;
public SpriteRenderer Lev_10;
public SpriteRenderer Lev_11;
public SpriteRenderer Lev_12;
public SpriteRenderer Lev_13;
public SpriteRenderer Lev_14;
public SpriteRenderer Lev_15;
public SpriteRenderer Lev_16;
public SpriteRenderer Lev_17;
public SpriteRenderer Lev_18;
public SpriteRenderer Lev_19;
public SpriteRenderer Lev_20;

/// <summary>
/// Highest level reached, read from the "LevelPackSAVE" float in Start and truncated to int, so 3.9
/// gives 3. Level N counts as open when this is N or more.
/// </summary>
private int LevelPack_1Info;
/// <summary>
/// Inspector flags naming which level this clickable object stands for. OnMouseDown tests every
/// one, so several true flags run each matching block in turn.
/// </summary>
public bool This_1, This_2, This_3, This_4, This_5, This_6, This_7, This_8, This_9, This_10;
public bool This_11, This_12, This_13, This_14, This_15, This_16, This_17, This_18, This_19, This_20;

/// <summary>
/// Unity lets OnMouseDown run as a coroutine, so each open, flagged level waits 0.81 s before its
/// write, and a later block overwrites an earlier value. Example: with This_5 set and progress 3,
/// no block passes and nothing happens; with progress 7 it waits, stores 5.0 and sets pusk.
/// </summary>
public IEnumerator OnMouseDown () {
if (This_1 == true)
{
if (LevelPack_1Info>=1)
{
yield return new WaitForSeconds (0.81f);
		// The chosen level number is stored as a float under "LevelPackNawGet" before pusk starts
		// the slide.
		PlayerPrefs.SetFloat("LevelPackNawGet", 1.0f);
		pusk = 1;

}
}

if (This_2 == true)
{
if (LevelPack_1Info>=2)
{
yield return new WaitForSeconds (0.81f);
			PlayerPrefs.SetFloat("LevelPackNawGet", 2.0f);
			pusk = 1;
		}
	}
	
if (This_3 == true)
{
if (LevelPack_1Info>=3)
{
	yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 3.0f);
			pusk = 1;
	}
}

if (This_4 == true)
{
if (LevelPack_1Info>=4)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 4.0f);
			pusk = 1;
		}
	}
	
	if (This_5 == true)
{
if (LevelPack_1Info>=5)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 5.0f);
			pusk = 1;
		}
	}
	
	if (This_6 == true)
{
if (LevelPack_1Info>=6)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 6.0f);
			pusk = 1;
		}
	}
	
	if (This_7 == true)
{
if (LevelPack_1Info>=7)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 7.0f);
			pusk = 1;
		}
	}
	
	if (This_8 == true)
{
if (LevelPack_1Info>=8)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 8.0f);
			pusk = 1;
		}
	}
	
	if (This_9 == true)
{
if (LevelPack_1Info>=9)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 9.0f);
			pusk = 1;
		}
	}
	
	if (This_10 == true)
{
if (LevelPack_1Info>=10)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 10.0f);
			pusk = 1;
		}
	}
	
		if (This_11 == true)
{
if (LevelPack_1Info>=11)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 11.0f);
			pusk = 1;
		}
	}
	
	if (This_12 == true)
{
if (LevelPack_1Info>=12)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 12.0f);
			pusk = 1;
		}
	}
	
	if (This_13 == true)
{
if (LevelPack_1Info>=13)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 13.0f);
			pusk = 1;
		}
	}
	
	if (This_14 == true)
{
if (LevelPack_1Info>=14)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 14.0f);
			pusk = 1;
		}
	}
	
	if (This_15 == true)
{
if (LevelPack_1Info>=15)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 15.0f);
			pusk = 1;
		}
	}
	
	if (This_16 == true)
{
if (LevelPack_1Info>=16)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 16.0f);
			pusk = 1;
		}
	}
	
	if (This_17 == true)
{
if (LevelPack_1Info>=17)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 17.0f);
			pusk = 1;
		}
	}
	
	if (This_18 == true)
{
if (LevelPack_1Info>=18)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 18.0f);
			pusk = 1;
		}
	}
	
	if (This_19 == true)
{
if (LevelPack_1Info>=19)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 19.0f);
			pusk = 1;
		}
	}
	
	if (This_20 == true)
{
if (LevelPack_1Info>=20)
{
yield return new WaitForSeconds (0.81f);
		PlayerPrefs.SetFloat("LevelPackNawGet", 20.0f);
			pusk = 1;
		}
	}
}

/// <summary>
/// Moves Pack_1 up 0.2 units per fixed step while pusk is 1. Starting from y 0, that takes about 50
/// steps to reach 10, after which pusk is cleared and Load starts.
/// </summary>
public void FixedUpdate ()
{


if (pusk == 1)
{
	if (Pack_1.transform.position.y < 10.0f)
	{
	Pack_1.transform.position = new Vector3(Pack_1.transform.position.x, Pack_1.transform.position.y+0.2f, Pack_1.transform.position.z);
	}
	 else 
	 {
		pusk = 0;
		StartCoroutine(Load());
		 }
}
}

/// <summary>
/// Starts the fade on the ScreenFader attached to FonBlack, then waits 0.34 s so the fade can run
/// before build index 2 replaces this scene.
/// </summary>
public IEnumerator Load () {
ScreenFader fader = (ScreenFader) FonBlack.GetComponent(typeof(ScreenFader));
fader.RihtPlus();
yield return new WaitForSeconds(0.34f);	
Application.LoadLevel (2);
}	

public void Start ()
{

 	// With no saved key, only level 1 counts as open.
 	if (PlayerPrefs.HasKey("LevelPackSAVE"))
        LevelPack_1Info = (int) PlayerPrefs.GetFloat("LevelPackSAVE");
		else
		LevelPack_1Info = 1;
	
	// The tints must be applied after LevelPack_1Info is loaded, since OpenColor reads it.
	OpenColor();
}

/// <summary>
/// Applies the progress to the sprites: full white for each level at or below LevelPack_1Info, 50%
/// grey above it. Example: progress 3 makes Lev_1 to Lev_3 white and Lev_4 to Lev_20 grey.
/// </summary>
public void OpenColor ()
{
if (LevelPack_1Info>=1)
{
	// Lev_1 has no grey branch, so it keeps its scene color if progress is below 1.
	Lev_1.color = new Color(1.0F, 1.0F, 1.0F); 
}

if (LevelPack_1Info>=2)
{
	Lev_2.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_2.color = new Color(0.5f, 0.5f, 0.5f); 
}
if (LevelPack_1Info>=3)
{
	Lev_3.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_3.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=4)
{
	Lev_4.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_4.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=5)
{
	Lev_5.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_5.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=6)
{
	Lev_6.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_6.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=7)
{
	Lev_7.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_7.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=8)
{
	Lev_8.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_8.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=9)
{
	Lev_9.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_9.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=10)
{
	Lev_10.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_10.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=11)
{
	Lev_11.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_11.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=12)
{
	Lev_12.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_12.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=13)
{
	Lev_13.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_13.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=14)
{
	Lev_14.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_14.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=15)
{
	Lev_15.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_15.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=16)
{
	Lev_16.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_16.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=17)
{
	Lev_17.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_17.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=18)
{
	Lev_18.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_18.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=19)
{
	Lev_19.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_19.color = new Color(0.5f, 0.5f, 0.5f); 
}

if (LevelPack_1Info>=20)
{
	Lev_20.color = new Color(1.0F, 1.0F, 1.0F); 
}
else 
{
		Lev_20.color = new Color(0.5f, 0.5f, 0.5f); 
}
}
}
