/*
 * Works as a combination lock for four switches. Each switch sends flgOn with its own number,
 * which is stored in the next key slot in the order pressed. After the fourth press, eventAct
 * compares the order against two answers, each of which moves a warp point once. swReset re-arms
 * everything moveDelay seconds later.
 */
using UnityEngine;
using System.Collections;

public class SeondKeys : MonoBehaviour {

	public GameObject switch01;
	public GameObject switch02;
	public GameObject switch03;
	public GameObject switch04;

	public GameObject point01;
	public GameObject point02;
	public GameObject point03;

	int key01 = 0;
	int key02 = 0;
	int key03 = 0;
	int key04 = 0;

	/// <summary>
	/// This is the 1-based slot for the next press, and it is static so Oni03Comment can read it.
	/// </summary>
	public static int keyNum = 1;


	bool secondflg01 = false;
	bool secondflg02 = false;
	bool secondflg03 = false;

	GameObject warp01;
	GameObject warp02;

	float moveDelay = 2.0f;	//時間差で読み込む

	// Use this for initialization
	void Start () {
		warp01 = GameObject.Find ("warpPoint01");
		warp02 = GameObject.Find ("warpPoint03");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//共通のスイッチ
	//keyの数値とkey判断をした後にevenAct関数へ
	void flgOn(int amount){

		switch (keyNum) {

		case 1:
			key01 = amount;
			break;
		case 2:
			key02 = amount;
			break;
		case 3:
			key03 = amount;
			break;
		case 4:
			key04 = amount;
			break;
		}

		keyNum ++;
		// Clamped at 5, so a call made while swReset is waiting matches no case and stores
		// nothing.
		if (keyNum >= 5) {
			keyNum = 5;
		}


		if (keyNum == 5) {
			eventAct ();
			StartCoroutine("swReset");
		}

	}


	//判定した後の処理
	void eventAct(){
	
		//答えの数値を当てはめる
		if(key01 == 1 && key02 == 2 && key03 == 3 && key04 == 4 && !secondflg01){
			SendMessage("seAct02");
			secondflg01 = true;
			warp02.transform.position = point01.transform.position;
		}
		// For example, pressing switches numbered 4, 1, 2, 3 in that order fills key01..key04 with
		// those values and moves warpPoint01 to point02. secondflg02 stops it from repeating.
		if(key01 == 4 && key02 == 1 && key03 == 2 && key04 == 3 && !secondflg02){
			SendMessage("seAct02");
			secondflg02 = true;
			warp01.transform.position = point02.transform.position;
		}

	}

	IEnumerator swReset(){
		yield return new WaitForSeconds(moveDelay);
		
		flgReset ();
	}

	//リセット
	void flgReset(){
		key01 = 0;
		key02 = 0;
		key03 = 0;
		key04 = 0;
		keyNum = 1;

		switch01.SendMessage ("resetAct");
		switch02.SendMessage ("resetAct");
		switch03.SendMessage ("resetAct");
		switch04.SendMessage ("resetAct");
	}
}
