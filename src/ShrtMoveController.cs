/*
 * A projectile that waits moveDelay seconds, gets one push toward the Player-tagged object, and
 * removes itself sustainTime seconds later.
 */
using UnityEngine;
using System.Collections;

public class ShrtMoveController : MonoBehaviour {

    private GameObject player;
    private float velocity = 8f;
    private float moveDelay = 1f;
    public float sustainTime = 3f;

	// Use this for initialization
	void Start () {

        StartCoroutine("Attack");
	}

    IEnumerator Attack() {
        yield return new WaitForSeconds(moveDelay);
        player = GameObject.FindWithTag("Player");
        
        if (player != null)
        {
            Vector3 direction = (player.transform.position - transform.position).normalized;
            // VelocityChange ignores mass, adding 8 units per second along the unit direction in a
            // single step.
            rigidbody.AddForce(direction * velocity, ForceMode.VelocityChange);
        }
        
        yield return new WaitForSeconds(sustainTime);
        Destroy(gameObject);        
    }

	// Update is called once per frame
	void Update () {

	}
}
