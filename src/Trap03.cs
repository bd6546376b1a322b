using UnityEngine;

public class Trap03 : MonoBehaviour {

	public GameObject warpPoint;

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
			other.gameObject.transform.position = warpPoint.transform.position;
			//プレイヤーのダメージ関数を呼ぶ
			player.gameObject.SendMessage ("AddDamage",1);
		}
	}
}
