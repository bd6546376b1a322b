/*
 * Starts an enemy attack when the player enters this area: enemyObj plays attack and, half a
 * second later, attackObj spawns at pointObj's pose.
 */
using UnityEngine;
using System.Collections;

public class KeruAttackArea : MonoBehaviour {

    public GameObject attackObj;
    public GameObject pointObj;
    public GameObject enemyObj;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            // Each entry starts its own delayed spawn.
            StartCoroutine("Attack");
            enemyObj.animation.Play("attack");
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Attack() {
        yield return new WaitForSeconds(0.5f);
        Instantiate(attackObj, pointObj.transform.position, pointObj.transform.rotation);
    }
}
