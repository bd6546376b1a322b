/*
 * Shows a speech bubble each time the player enters the trigger, moving through four textures on
 * later visits and then staying on the last. OnTriggerEnter picks the texture from count. Update
 * hides the bubble once its comment animation stops, and act01 blocks new triggers while the
 * bubble is up.
 */
using UnityEngine;

public class MetaComment : MonoBehaviour {
	
	bool act01 = false;
	
	public GameObject comObj01;
	
	public Texture tex01;
	public Texture tex02;
	public Texture tex03;
	public Texture tex04;
	
	GameObject playerObj;
	
	//読み込んだコメント数カウント
	int count = 0;
	
	/// <summary>
	/// A slot holds 2 while its bubble is showing and 1 afterwards, and Update clears whichever
	/// slot holds 2. Slot 0 starts at 1 so the first visit can fire.
	/// </summary>
	int[] flg = new int[] { 1, 0, 0, 0, 0 };
	
	// Use this for initialization
	void Start () {
		
		comObj01.renderer.enabled = false;
		act01 = false;
		
		playerObj = GameObject.FindWithTag("Player");
		comObj01.renderer.material.mainTexture = tex01;
		
		
	}
	
	void OnTriggerEnter(Collider other){
		//プレイヤーが接触したら
		if (other.gameObject.tag == "Player" && !act01) {
			
			// The branches are checked from the highest count down. With count at 0 the first
			// visit takes the last branch, visit 2 gets tex02, visit 3 gets tex03, and visit 4
			// onward gets tex04.
			if(count >= 3){
				comObj01.renderer.enabled = true;
				comObj01.animation.Play ("comment");
				flg[3]=2;
				comObj01.renderer.material.mainTexture = tex04;
				act01 = true;
				count ++;
			}else if(count >= 2){
				comObj01.renderer.enabled = true;
				comObj01.animation.Play ("comment");
				flg[2]=2;
				comObj01.renderer.material.mainTexture = tex03;
				act01 = true;
				count ++;
			}else if(count >= 1){
				comObj01.renderer.enabled = true;
				comObj01.animation.Play ("comment");
				flg[1]=2;
				comObj01.renderer.material.mainTexture = tex02;
				act01 = true;
				count ++;
			}else if(flg[0]  >= 1){
				comObj01.renderer.enabled = true;
				comObj01.animation.Play ("comment");
				flg[0]=2;
				// Only the first visit adds to eventkey, and it keeps the tex01 set in Start.
				PlayerStatus.eventkey++;
				act01 = true;
				count ++;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(act01){
			if(flg[0] == 2 && !comObj01.animation.isPlaying){
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[0]=1;
			}
			if(flg[1] == 2 && !comObj01.animation.isPlaying){
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[1]=1;
			}
			if(flg[2] == 2 && !comObj01.animation.isPlaying){
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[2]=1;
			}
			if(flg[3] == 2 && !comObj01.animation.isPlaying){
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[3]=1;
			}
			if(flg[4] == 2 && !comObj01.animation.isPlaying){
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[4]=1;
			}
		}
	}
}
