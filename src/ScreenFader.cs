/*
 * Fades overlayRenderer's alpha by 0.05 per physics step. pusk 1 lowers it to 0, -1 raises it to
 * 1, and 0 stops. Start begins every scene fading out, and RihtPlus and RihtMinus set the
 * direction.
 */
using UnityEngine;
using System;

[System.Serializable]

[ExecuteInEditMode]

public class ScreenFader: MonoBehaviour {
public SpriteRenderer overlayRenderer;
private int pusk;


public void  Start (){
pusk = 1;
	}

public void  RihtPlus (){
pusk = -1;
	}

public void  RihtMinus (){
pusk = 1;
	}

public void  FixedUpdate (){
	if(pusk == 1){
		if(overlayRenderer.color.a > 0){
	overlayRenderer.color = new Color(overlayRenderer.color.r, overlayRenderer.color.g, overlayRenderer.color.b, overlayRenderer.color.a - 0.05F);
	
}
		else{pusk = 0;
			}
	}
	
	if(pusk == -1){
		if(overlayRenderer.color.a < 1){
	overlayRenderer.color = new Color(overlayRenderer.color.r, overlayRenderer.color.g, overlayRenderer.color.b, overlayRenderer.color.a + 0.05F);
	
}
		else{pusk = 0;
			}
	}
}
}
