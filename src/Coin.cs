/*
 * Pickup: when a Player-tagged collider enters the trigger, it spawns itemgetPrefab here, sends
 * CatchCoin(1) to the "my"-tagged object found at start, and removes the coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{	
	public GameObject itemgetPrefab;
	private bool effFlg;
	private GameObject player;

	void Start ()
	{
		player = GameObject.FindWithTag("my");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			
			ApplyEffects();
			
			player.gameObject.SendMessage("CatchCoin", 1);
			
			
			Destroy(gameObject);
		}
	}


	void ApplyEffects()
	{
		Instantiate(itemgetPrefab, transform.position, transform.rotation);
		// このオブジェクトを消す
		Destroy(gameObject);
	}
    
	void Update ()
	{
	}
}
