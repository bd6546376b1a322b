/*
 * Sends one point of damage through AddDamage to any trigger collider tagged "my".
 */
using UnityEngine;

public class Attacker : MonoBehaviour {

	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "my")
		{
			other.gameObject.SendMessage("AddDamage", 1);
		}
		
	}
	
	void Update () {
	
	}
}
