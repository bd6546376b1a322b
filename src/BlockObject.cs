/*
 * Marks the player as sheltered: BossGard.objHit is true while a Player-tagged collider is inside
 * this trigger, and BossAction skips its damage while the flag is set.
 */
using UnityEngine;

public class BlockObject : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other) {

        if (other.gameObject.tag == "Player") {
            BossGard.objHit = true;
            Debug.Log(BossGard.objHit);
        }
    }

    void OnTriggerExit(Collider other) {

        if (other.gameObject.tag == "Player")
        {
            BossGard.objHit = false;
            Debug.Log(BossGard.objHit);
        }
    }

	// Update is called once per frame
	void Update () {

	}
}
