using UnityEngine;
using System.Collections;

public class BossEffect02 : MonoBehaviour {

	float moveDelay = 1.0f;	//時間差で読み込む

	// Use this for initialization
	void Start () {
		StartCoroutine("end");
	}
	
	IEnumerator end(){
		yield return new WaitForSeconds(moveDelay);
		
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
