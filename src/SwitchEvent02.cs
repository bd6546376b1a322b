/*
 * A boss-room switch: the first player contact plays Action01 on obj, sends seAct01 to the
 * Controller and sends flgOn to the rin01 object. flg blocks repeat presses until resetAct re-arms
 * the switch and replays idel.
 */
using UnityEngine;

public class SwitchEvent02 : MonoBehaviour {
	
	public GameObject obj;	//oniのライト
	bool flg = false;
	
	GameObject commandObj;
	GameObject BossObj;

	// Use this for initialization
	void Start () {
		commandObj = GameObject.Find ("Controller");
		BossObj = GameObject.Find ("rin01");
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !flg) {
			obj.animation.Play("Action01");
			flg = true;
			
			commandObj.SendMessage("seAct01");
			
			BossObj.SendMessage("flgOn");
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
