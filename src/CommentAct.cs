/*
 * Shows the rencom01 bubble with its comment animation each time a Player-tagged collider enters
 * the trigger, then hides it once the animation ends.
 */
using UnityEngine;

public class CommentAct : MonoBehaviour
{
	private bool act01;
	private GameObject Obj;
	private GameObject comObj01;
	private GameObject comObj02;
	/// <summary>
	/// Each entry is a bubble state: 0 means not available, 1 means ready and 2 means showing; only
	/// entry 0 starts as ready.
	/// </summary>
	private int[] flg = {1,0,0,0,0};
		
	void Start ()
	{
		comObj01 = GameObject.Find("rencom01");
		comObj02 = GameObject.Find("rencom02");
		
		comObj01.renderer.enabled = false;
		comObj02.renderer.enabled = false;

		act01 = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		
				
		if (other.gameObject.tag == "Player" && act01 == false)
		{
			if(flg[1] >= 1)
			{
				comObj02.renderer.enabled = true;
			
				comObj02.animation.Play("comment");
				flg[1] = 2;
				act01 = true;
			}
			else if(flg[0] >= 1)
			{
				comObj01.renderer.enabled = true;
			
				comObj01.animation.Play("comment");
				flg[0] = 2;
				act01 = true;
			}
		}	
	}

	
	void Update ()
	{
		// act01 blocks new triggers until Update sees the animation stop, and then the bubble's
		// state goes from 2 back to 1 so it can show again.
		if(act01 == true)
		{
			if (flg[0] == 2 && !comObj01.animation.isPlaying)
			{
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[0] = 1;
			}
			
			if(flg[1] == 2 && !comObj02.animation.isPlaying)
			{
				comObj02.renderer.enabled = false;
				act01 = false;
				flg[1] = 1;
			}
				
		}
	}
}
