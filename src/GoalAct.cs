/*
 * Goal that opens when a Player-tagged collider touches it while PlayerStatus.key is 5 or more: it
 * stops the player with clearAct, plays open, shows cleartext, records the course in PublicFlg,
 * and loads Goal01 after moveDelay seconds.
 */
using UnityEngine;
using System.Collections;

public class GoalAct : MonoBehaviour
{
	private bool cleared;
	public string cource;
	private GameObject comObj01;
	private GameObject playerObj;
	
	private float moveDelay = 3.0f;
	
	void Start ()
	{
		playerObj = GameObject.FindWithTag("my");
		comObj01 = GameObject.Find("cleartext");
		comObj01.guiTexture.enabled = false;
	}
	
	void Update ()
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// 必要事項（触ったものはプレイヤーか ＆＆ KEYが５個必要）
		if (other.gameObject.tag == "Player" && PlayerStatus.key >= 5)
		{
			// cleared keeps repeated trigger entries from starting the sequence a second time.
			if(!cleared)
			{
				cleared = true;
				
				// 移動を消す
				other.gameObject.SendMessage("clearAct");
				
				// 境界を消す
				gameObject.animation.Play("open");
				
				// テキストの切り替え
				comObj01.guiTexture.enabled = true;
		
				//クリアしたことをPublicFlgに渡す。
				if(cource == "heven")
				{
					// Any cource value other than exactly "heven" counts as hell.
					PublicFlg.heven = true;
				}
				else
				{
					PublicFlg.hell = true;
				}
		
				StartCoroutine("End");
			}

			
		}
		
		
	}
    
    
	private IEnumerator End()
	{
		// 画面遷移の遅れ
		yield return new WaitForSeconds(moveDelay);
		//ゴール画面へ
		Application.LoadLevel("Goal01");
	}
}
