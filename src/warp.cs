using UnityEngine;

public class warp : MonoBehaviour {
 
	public string warpPoint;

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
			GameObject warpPoint = GameObject.FindWithTag(this.warpPoint);
			other.gameObject.transform.position = warpPoint.transform.position;
			Debug.Log("true");
		}
	}
}
