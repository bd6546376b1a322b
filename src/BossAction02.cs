/*
 * Runs the boss's repeating attack: AttackFlg waits 8 s, sends seAct04 to the Controller object
 * and crossfades to the wind-up motion, waits, spawns the effect and deals damage, waits again,
 * crossfades back to loop, then restarts itself. Each step is skipped once BossGard02.HP reaches
 * 0, but the timer keeps cycling.
 */
using UnityEngine;
using System.Collections;

public class BossAction02 : MonoBehaviour {

	public GameObject effPoint;
	public GameObject effObj;

	GameObject commandObj;
	GameObject playerObj;

	float moveDelay = 2.0f;

	// Use this for initialization
	void Start () {
		playerObj = GameObject.FindWithTag ("my");
		StartCoroutine("AttackFlg");

		commandObj = GameObject.Find ("Controller");
	}

	//生成系の関数は直接入れるのではなく関数を作って対応！
	void AttackAct(){
		//エフェクトの生成
		Instantiate(effObj,effPoint.transform.position,effPoint.transform.rotation);

		//攻撃判定がなければダメージ
		if (!BossGard.objHit) {
			playerObj.SendMessage("AddDamage",1);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator AttackFlg(){

		yield return new WaitForSeconds(8.0f);
		if (BossGard02.HP > 0) {
			commandObj.SendMessage("seAct04");
			gameObject.animation.CrossFade ("motion");
		}



		yield return new WaitForSeconds(moveDelay);
		if (BossGard02.HP > 0) {
			AttackAct();
		}

		yield return new WaitForSeconds(moveDelay);
		if (BossGard02.HP > 0) {
			gameObject.animation.CrossFade ("loop");
		}
		// Each cycle takes 8 + 2 × 2 = 12 s at the default moveDelay.
		StartCoroutine("AttackFlg");
	}
}
