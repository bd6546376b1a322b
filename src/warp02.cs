using UnityEngine;

public class warp02 : MonoBehaviour {
	
	public GameObject warpPoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//キャラが入るとワープする
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player") {
			other.gameObject.transform.position = warpPoint.transform.position;
		}
	}
}
