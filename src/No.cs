/*
 * Click-driven crossfade run by FixedUpdate as phases in pusk2. First RendFuture gains 0.05 alpha
 * per step while RendNext loses 0.05. Then RendFuture fades out by 0.01, and then RendNext returns
 * by 0.01 until opaque, which clears both flags.
 */
using UnityEngine;
[ExecuteInEditMode]
[System.Serializable]
public class No : MonoBehaviour {

bool clickable;
 public SpriteRenderer RendFuture;
 public SpriteRenderer RendNext;
int pusk1;
int pusk2;

public No ()
{
 clickable = true;
}

public void OnMouseDown ()
{
	if (clickable == true)
	{
	pusk1 = 1;
	pusk2 = 1;
	}
	
}

public void FixedUpdate ()
{
// A phase switch takes effect within the same call, since the checks that follow read the updated
// pusk2.
if (pusk1==1)
{
	if (pusk2 == 1)
	{
		if (RendFuture.color.a < 1)
		{
		RendFuture.color = new Color(RendFuture.color.r, RendFuture.color.g, RendFuture.color.b, RendFuture.color.a + 0.05f);
		RendNext.color = new Color(RendNext.color.r, RendNext.color.g, RendNext.color.b, RendNext.color.a - 0.05f);
		}
		else 
		pusk2 = 2;
	}
	
	if (pusk2 == 2)
		{
		if (RendFuture.color.a > 0 )
			{
			RendFuture.color = new Color(RendFuture.color.r, RendFuture.color.g, RendFuture.color.b, RendFuture.color.a - 0.01f);
			}
			else
			pusk2 = 3;
		}
		
		if (pusk2 == 3)
		{
			if (RendNext.color.a < 1)
			{
				RendNext.color = new Color(RendNext.color.r, RendNext.color.g, RendNext.color.b, RendNext.color.a + 0.01f);
			}
			else
			{
				pusk2 = 0;
				pusk1 = 0;
			}
		}
}
}
}
