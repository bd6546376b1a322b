/*
 * Counts switch presses and turns every fourth press into a hit on the boss. flgOn raises swFlg,
 * and at 4 it starts swReset. After moveDelay, swReset calls eventAct, which plays a sound, spawns
 * damageObj and lowers HP. At 0 HP eventAct sends BossClear; otherwise it re-arms the four
 * switches and zeroes swFlg.
 */
using UnityEngine;
using System.Collections;

public class BossGard02 : MonoBehaviour {

	//守れない
	public static bool objHit = false;

	public GameObject damageObj;

	public static int swFlg = 0;

	public GameObject swObj01;
	public GameObject swObj02;
	public GameObject swObj03;
	public GameObject swObj04;

	GameObject commandObj;

	public static int HP = 3;

	// Use this for initialization
	void Start () {
		commandObj = GameObject.Find ("Controller");
		// Statics keep their values across scene loads, so they are reset here. With HP at 3, the
		// boss needs three full rounds of switches.
		HP = 3;
		swFlg = 0;
	}
	

	float moveDelay = 2.0f;	//時間差で読み込む

	void flgOn(){
		swFlg ++;
		if(swFlg >= 4){
			StartCoroutine("swReset");
		}
		
	}

	void ResetAct(){
		swObj01.SendMessage("resetAct");
		swObj02.SendMessage("resetAct");
		swObj03.SendMessage("resetAct");
		swObj04.SendMessage("resetAct");

		swFlg = 0;
	}

	void eventAct(){

		commandObj.SendMessage ("seAct05");

		//エフェクトの生成
		Instantiate(damageObj,gameObject.transform.position,gameObject.transform.rotation);

		//HPが0になったらゲームクリア
		HP --;
		if (HP <= 0) {
			SendMessage("BossClear");
		} else {
			ResetAct ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator swReset(){
		yield return new WaitForSeconds(moveDelay);
		eventAct();
	}  

}
