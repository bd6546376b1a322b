/*
 * Event-key pickup: touching a Player-tagged collider spawns itemgetPrefab, sends GetEventKey(1)
 * to the "my" object, then removes itself.
 */
using UnityEngine;

public class GetEventKeyItem : MonoBehaviour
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
			
			// ApplyEffects already destroys the object, but Unity defers Destroy to the end of the
			// frame, so the message below is still sent.
			ApplyEffects();
			
			// StatusのKEY加算
			player.gameObject.SendMessage("GetEventKey", 1);
			
			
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
