using UnityEngine;

public class LoDes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(PublicFlg.getLoPoint < 2){
			Destroy(gameObject);}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
