/*
 * An attack hitbox that lasts one second. When a Player-tagged collider enters it, it sends one
 * point of damage to the my-tagged object and LowJump to the collider.
 */
using UnityEngine;
using System.Collections;

public class EnemyAttack01 : MonoBehaviour {

    GameObject player;
	// Use this for initialization
	void Start () {

        player = GameObject.FindWithTag("my");
        StartCoroutine("AttackEffects");
	}

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Each new entry within that second deals damage again.
            player.gameObject.SendMessage("AddDamage", 1);
            other.SendMessage("LowJump");
        }
    }

    IEnumerator AttackEffects()
    {
        yield return new WaitForSeconds(1);

        Destroy(gameObject);
    }
}
