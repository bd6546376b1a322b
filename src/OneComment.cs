/*
 * Shows the tex01 bubble when the player enters and no bubble is up, and Update hides it once the
 * comment animation stops.
 */
using UnityEngine;

public class OneComment : MonoBehaviour {

	bool act01 = false;

	public GameObject comObj01;

	public Texture tex01;

	GameObject playerObj;

	//読み込んだコメント数カウント
	int count = 0;

	int[] flg = new int[] { 1, 0, 0 };

	// Use this for initialization
	void Start () {
	
		comObj01.renderer.enabled = false;
		act01 = false;

		playerObj = GameObject.FindWithTag("Player");
		comObj01.renderer.material.mainTexture = tex01;


	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !act01 && flg[0]  >= 1) {
			



				comObj01.renderer.enabled = true;
				comObj01.animation.Play ("comment");
				flg[0]=2;
				// count makes eventkey rise only on the first visit; later visits still show the
				// bubble.
				if(count == 0) PlayerStatus.eventkey++;
				count ++;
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
