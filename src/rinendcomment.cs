using UnityEngine;
using System.Collections;

public class rinendcomment : MonoBehaviour {
	
	//多重に生成されない様に次のステージの生成フラグ
	bool act01 = false;
	
	float moveDelay = 3.0f;	//時間差で読み込む

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !act01 ) {
			
			act01 = true;
			StartCoroutine("changeStage");
			
		}
	}
	
	IEnumerator changeStage(){
		yield return new WaitForSeconds(moveDelay);
		
		PublicFlg.heven = true;
		PublicFlg.hell = false;
		Application.LoadLevel("StageOsioki");
		
	}
}
