using UnityEngine;

public class Trap02 : MonoBehaviour {
	
	//ダメージを受けているオブジェクトが入る
	GameObject player;
	
	// Use this for initialization
	void Start () {
		//プレイヤーを取得
		player = GameObject.FindWithTag("my");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player") {
			
			//プレイヤーのダメージ関数を呼ぶ
			player.gameObject.SendMessage ("AddDamage",3);
		}
	}
}
