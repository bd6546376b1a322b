/*
 * Shows the hevencom01 bubble when the player enters while PlayerStatus.key is below 5, and Update
 * hides it once its comment animation stops. flg[0] is 2 while the bubble shows and 1 afterwards,
 * and act01 blocks new triggers meanwhile.
 */
using UnityEngine;

public class TobiraComment02 : MonoBehaviour {
	
	bool act01 = false;
	
	GameObject comObj01;
	
	int[] flg = new int[] { 1 };
	
	// Use this for initialization
	void Start () {
		
		comObj01 = GameObject.Find("hevencom01");
		
		comObj01.renderer.enabled = false;
		act01 = false;
		
		
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !act01 && PlayerStatus.key < 5) {
			
			comObj01.renderer.enabled = true;
			comObj01.animation.Play ("comment");
			flg[0]=2;
			act01 = true;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(act01 && flg[0] == 2 && !comObj01.animation.isPlaying){
			comObj01.renderer.enabled = false;
			act01 = false;
			flg[0]=1;
		}
		
	}
}
