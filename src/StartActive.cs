/*
 * Shows one of twenty level objects, chosen by the LevelPackNawGet save key, and hides the rest.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]

public class StartActive: MonoBehaviour {
/// <summary>
/// Level number to show; the saved float is truncated to int.
/// </summary>
int  LevelPackNawGet;
public GameObject level1;
public GameObject level2;
public GameObject level3;
public GameObject level4;
public GameObject level5;
public GameObject level6;
public GameObject level7;
public GameObject level8;
public GameObject level9;
public GameObject level10;
public GameObject level11;
public GameObject level12;
public GameObject level13;
public GameObject level14;
public GameObject level15;
public GameObject level16;
public GameObject level17;
public GameObject level18;
public GameObject level19;
public GameObject level20;

/// <summary>
/// Acti needs LevelPackNawGet, so Start reads the key first and uses 1 when it has never been
/// written.
/// </summary>
public void Start() {
	if(PlayerPrefs.HasKey("LevelPackNawGet")){
		LevelPackNawGet = (int)PlayerPrefs.GetFloat("LevelPackNawGet");
		
	}
	else{LevelPackNawGet = 1;
	
	}
	Acti();
}


public void Acti (){
// Everything is hidden first so only the match stays active; a value outside 1 to 20 leaves all
// twenty hidden.
level1.SetActive(false);
level2.SetActive(false);
level3.SetActive(false);
level4.SetActive(false);
level5.SetActive(false);
level6.SetActive(false);
level7.SetActive(false);
level8.SetActive(false);
level9.SetActive(false);
level10.SetActive(false);
level11.SetActive(false);
level12.SetActive(false);
level13.SetActive(false);
level14.SetActive(false);
level15.SetActive(false);
level16.SetActive(false);
level17.SetActive(false);
level18.SetActive(false);
level19.SetActive(false);
level20.SetActive(false);

	// Example: after Finish writes 4 on completing level 3, only level4 is shown.
	if(LevelPackNawGet == 1){level1.SetActive(true);}
if(LevelPackNawGet == 2){level2.SetActive(true);}
if(LevelPackNawGet == 3){level3.SetActive(true);}
if(LevelPackNawGet == 4){level4.SetActive(true);}
if(LevelPackNawGet == 5){level5.SetActive(true);}
if(LevelPackNawGet == 6){level6.SetActive(true);}
if(LevelPackNawGet == 7){level7.SetActive(true);}
if(LevelPackNawGet == 8){level8.SetActive(true);}
if(LevelPackNawGet == 9){level9.SetActive(true);}
if(LevelPackNawGet == 10){level10.SetActive(true);}
if(LevelPackNawGet == 11){level11.SetActive(true);}
if(LevelPackNawGet == 12){level12.SetActive(true);}
if(LevelPackNawGet == 13){level13.SetActive(true);}
if(LevelPackNawGet == 14){level14.SetActive(true);}
if(LevelPackNawGet == 15){level15.SetActive(true);}
if(LevelPackNawGet == 16){level16.SetActive(true);}
if(LevelPackNawGet == 17){level17.SetActive(true);}
if(LevelPackNawGet == 18){level18.SetActive(true);}
if(LevelPackNawGet == 19){level19.SetActive(true);}
if(LevelPackNawGet == 20){level20.SetActive(true);}

}
}
