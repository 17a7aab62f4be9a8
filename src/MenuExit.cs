/*
 * Handles the exit button. After a click it checks the stored "assesWhat" flag and either quits or
 * shows the Assess panel and GlobalNext. FixedUpdate meanwhile animates the menu buttons away. The
 * coroutine and FixedUpdate communicate only through the pusk and puskMini flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] [ExecuteInEditMode]
public class MenuExit : MonoBehaviour
{ 
	private bool clickable = true;
	private int assesWhat, pusk, puskMini;
	
	public GameObject Effects;
	public GameObject Sounds;
	public GameObject Exits;
	
	public GameObject Play;
	public GameObject Assess;
	public GameObject GlobalNext;

	
	public virtual void OnMouseDown() 
	{
        
		// While clickable is false, further clicks are ignored; it is set back only on the path
		// that shows the panel.
		if (clickable) 
		{
			clickable = false;
			StartCoroutine(ThinkOnAsses());
		}
	}

    public virtual IEnumerator ThinkOnAsses() 
	{
		yield return new WaitForSeconds(0.81f);

		// On first use the key is created as 0 and assesWhat keeps its default 0, so the panel is
		// shown. Setting puskMini also starts moving Play down-right and GlobalNext up-left.
		if (!PlayerPrefs.HasKey("assesWhat"))
		{			
			PlayerPrefs.SetFloat("assesWhat", 0);
			puskMini = 1;
			yield return new WaitForSeconds(0.21f);
		}
		else
		{
			assesWhat = (int)PlayerPrefs.GetFloat("assesWhat");
		}
        
		if (assesWhat == 1)
		{
			Application.Quit();
		}
        else
        {
			Assess.SetActive(true);
			GlobalNext.SetActive(true);
			pusk = 1;
			// pusk stays 1 for 3 s, about 150 FixedUpdate calls at Unity's default 0.02 s fixed
			// step. Whatever stage the animation has reached then simply halts.
			yield return new WaitForSeconds(3f);
			pusk = 0;
			clickable = true; 
        }
	}
    
	public virtual void FixedUpdate() 
	{
		if (puskMini == 1)
			if (Play.transform.position.y > -7.5f)
			{
				Vector3 trans = Play.transform.position; trans.y = 
					Play.transform.position.y-0.2f; Play.transform.position = trans;

				Vector3 trans1 = Play.transform.position; trans1.x = 
					Play.transform.position.x + 0.2f; Play.transform.position = trans1;

				Play.transform.Rotate(0, 0 , -10);

				Vector3 trans2 = GlobalNext.transform.position; trans2.y = 
					GlobalNext.transform.position.y+0.2f; GlobalNext.transform.position = trans2;

				Vector3 trans3 = GlobalNext.transform.position; trans3.x = 
					GlobalNext.transform.position.x - 0.2f; GlobalNext.transform.position = trans3;

				GlobalNext.transform.Rotate(0, 0 , -10);
			}

		// One stage runs per call, in order. Effects, Sounds and Exits rise 0.2 until Effects
		// reaches y 3, which takes 15 calls from y 0. Then Play and GlobalNext slide apart until
		// Play is at or below y -7.5, and then Assess drops to y 3.9.
		if (pusk == 1)
			if (this.Effects.transform.position.y < 3)
			{
				Vector3 trans = this.Effects.transform.position; trans.y = 
					this.Effects.transform.position.y+0.2f; this.Effects.transform.position = trans;

				Vector3 trans1 = Sounds.transform.position; trans1.y = 
					Sounds.transform.position.y+0.2f; Sounds.transform.position = trans1;

				Vector3 trans2 = Exits.transform.position; trans2.y = 
					Exits.transform.position.y+0.2f; Exits.transform.position = trans2;
            }
			else if (Play.transform.position.y > -7.5f)
			{
				Vector3 trans = Play.transform.position; trans.y = 
					Play.transform.position.y-0.2f; Play.transform.position = trans;

				Vector3 trans1 = Play.transform.position; trans1.x = 
					Play.transform.position.x + 0.2f; Play.transform.position = trans1;

				Play.transform.Rotate(0, 0 , -10);

				Vector3 trans2 = GlobalNext.transform.position; trans2.y = 
					GlobalNext.transform.position.y+0.2f; GlobalNext.transform.position = trans2;

				Vector3 trans3 = GlobalNext.transform.position; trans3.x = 
					GlobalNext.transform.position.x - 0.2f; GlobalNext.transform.position = trans3;

				GlobalNext.transform.Rotate(0, 0 , -10);
            }
            else if (Assess.transform.position.y > 3.9f)
            {
				Vector3 transD = Assess.transform.position; transD.y = 
                    Assess.transform.position.y - 0.2f; Assess.transform.position = transD;
            }
	}
}
