/*
 * Key pickup: a Player-tagged collider entering the trigger spawns itemgetPrefab, sends GetKey(1)
 * to the "my" object, and removes the key.
 */
using UnityEngine;

public class GetKeyItem : MonoBehaviour
{	
	public GameObject itemgetPrefab;
	private bool effFlg;
	private GameObject player;

	void Start ()
	{
		// The "my"-tagged object must exist at start, because player is never looked up again.
		player = GameObject.FindWithTag("my");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			ApplyEffects();
			
			// StatusのKEY加算
			player.gameObject.SendMessage("GetKey", 1);
			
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
