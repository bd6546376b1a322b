/*
 * Loops a boss attack: idle 5 s, cross-fade to motion, strike after 4 s, cross-fade back after 2
 * s, then restart, an 11 s cycle.
 */
using UnityEngine;
using System.Collections;

public class BossAction : MonoBehaviour {

    public GameObject effPoint;
    public GameObject effObj;
    private GameObject playerObj;
    float moveDelay = 2.0f;

	// Use this for initialization
	void Start () {

        playerObj = GameObject.FindWithTag("my");

        StartCoroutine("AttackFlg");
	}

    void AttackAct() {

        Instantiate(effObj, effPoint.transform.position, effPoint.transform.rotation);

        // The hit lands only if the player is not inside a BlockObject trigger. The effect spawns
        // either way.
        if (!BossGard.objHit) {
            playerObj.SendMessage("AddDamage", 1);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator AttackFlg() {
        yield return new WaitForSeconds(5.0f);
        gameObject.animation.CrossFade("motion");

        yield return new WaitForSeconds(4.0f);
        AttackAct();

        yield return new WaitForSeconds(moveDelay);
        gameObject.animation.CrossFade("idea");

        StartCoroutine("AttackFlg");
    }
}
