/*
 * A floor switch: the first player contact plays Action01, sends seAct01 and then flgOn with swNum
 * to the Controller. flg blocks repeat presses until resetAct returns the switch to idle.
 */
using UnityEngine;

public class SwitchEvent : MonoBehaviour {

	public GameObject obj;
	public int swNum;
	bool flg = false;

	GameObject commandObj;

	// Use this for initialization
	void Start () {
		commandObj = GameObject.Find ("Controller");
	}

	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !flg) {
			obj.animation.Play("Action01");
			flg = true;

			commandObj.SendMessage("seAct01");

			commandObj.SendMessage("flgOn",swNum);
		}
	}

	void resetAct(){
		flg = false;
		obj.animation.Play("idel");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
