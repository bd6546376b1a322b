/*
 * Runs a three-stage talk. Before the player holds an event key it shows mob03com01. The first
 * visit with an event key spawns itemgetPrefab at keyitem02 and shows mob03com02, and every visit
 * after that shows mob03com03. Each bubble hides when its comment animation ends.
 */
using UnityEngine;

public class Mob03Comment : MonoBehaviour
{
	public GameObject itemgetPrefab;
	private bool act01;
	private bool getItem;
	private GameObject Obj;
	private GameObject comObj01;
	private GameObject comObj02;
	private GameObject comObj03;
	private GameObject keyitem;
	/// <summary>
	/// Each entry is a bubble state: 1 means ready and 2 means showing; Update turns a 2 back into
	/// 1 once that bubble's animation stops.
	/// </summary>
	private int[] flg = {1,0,0,0,0};
		
	void Start ()
	{
		comObj01 = GameObject.Find("mob03com01");
		comObj02 = GameObject.Find("mob03com02");
		comObj03 = GameObject.Find("mob03com03");
		
		comObj01.renderer.enabled = false;
		comObj02.renderer.enabled = false;
		comObj03.renderer.enabled = false;

		act01 = false;
		getItem = false;
		
		keyitem = GameObject.Find("keyitem02");
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		
				
		if (other.gameObject.tag == "Player" && act01 == false)
		{
			// getItem is checked first, so the reward is given only once; with eventkey at 1, the
			// first entry takes the second branch and every later entry takes this one.
			if(getItem == true)
			{
				comObj03.renderer.enabled = true;
				comObj03.animation.Play("comment");
				flg[2] = 2;
				act01 = true;
			}
			else if(PlayerStatus.eventkey >= 1 && getItem == false)
			{
				Instantiate(itemgetPrefab, keyitem.transform.position, keyitem.transform.rotation);
				
				comObj02.renderer.enabled = true;
				comObj02.animation.Play("comment");
				flg[1] = 2;
				getItem = true;
				act01 = true;
			}

			else if(flg[0] >= 1)
			{
				comObj01.renderer.enabled = true;
			
				comObj01.animation.Play("comment");
				flg[0] = 2;
				flg[1] = 1;
				act01 = true;
			}
		}	
	}

	
	void Update ()
	{
		// act01 stays true from the trigger until the playing bubble's animation stops, so entries
		// in the meantime are ignored.
		if(act01 == true)
		{
			if (flg[0] == 2 && !comObj01.animation.isPlaying)
			{
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[0] = 1;
			}
			
			if (flg[1] == 2 && !comObj02.animation.isPlaying)
			{
				comObj02.renderer.enabled = false;
				act01 = false;
				flg[1] = 1;
			}
			
			if(flg[2] == 2 && !comObj03.animation.isPlaying)
			{
				comObj03.renderer.enabled = false;
				act01 = false;
				flg[2] = 1;
			}
				
		}
	}
}
