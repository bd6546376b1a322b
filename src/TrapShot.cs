using UnityEngine;

//プレイヤーを上に吹き飛ばすやつ

public class TrapShot : MonoBehaviour {
	
	//ダメージを受けているオブジェクトが入る
	GameObject player;
	
	GameObject player02;

	//吹き飛ばす力（Power）
	public Vector3 shotPower = Vector3.zero;

	// Use this for initialization
	void Start () {
		//プレイヤーを取得
		player = GameObject.FindWithTag("chara01");	//キャラ

		player02 = GameObject.FindWithTag("my");		//プレイヤーコントロール
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player") {
			
			other.SendMessage("TrapShotAct",shotPower);

			//プレイヤーは高く飛ぶ
			player.animation.Play("jump");
			player02.gameObject.SendMessage("HiJumpAct",1);
		}
	}
}
