/*
 * Handles AddDamage messages by playing the damage animation on the chara01 object and flashing
 * playerBody red for about 0.2 seconds, then restoring the material colour it had at start.
 */
using UnityEngine;
using System.Collections;

public class DamageEffect : MonoBehaviour
{
	private bool effectFlag;
	private Color originalColor;
	private GameObject player;
	private GameObject player02;

	void Start ()
	{
		player = GameObject.FindWithTag("chara01");
		player02 = GameObject.Find ("playerBody");
		originalColor = player02.renderer.material.color;
	}
	
	void Update ()
	{
		// フラグのチェック
		if(effectFlag)
		{
			// ダメージを受けたときの色を設定
			player02.renderer.material.color = Color.red * Mathf.Abs(Mathf.Sin (40.0f * Time.time));
			// ダメージエフェクト解除
			StartCoroutine("NomalColor");
		}
	}
	
	void AddDamage(int amount)
	{
		effectFlag = true;
		player.animation.Play("damage");
	}
	
	private IEnumerator NomalColor()
	{
		yield return new WaitForSeconds(0.2f);
		
		// ダメージ状態の解除
		effectFlag = false;
		
		// マテリアルの初期値を反映
		player02.renderer.material.color = originalColor;
	}
}
