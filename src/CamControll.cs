/*
 * Plays camera clips s01 to s06 in turn, waiting after each one for a click, Space or joystick
 * button; every press also sends slideAct to the Controll object.
 */
using UnityEngine;

public class CamControll : MonoBehaviour {

	private int level;
	private bool act;
	private GameObject playerObj;
	
	void Start ()
	{
		playerObj = GameObject.Find ("Controll");
		// プレイ開始アニメ
		animation.Play("s01");
		act = true;
	}
		
	void Update()
	{
		// セリフ表示中
		if(act == false)
		{
			// キー押下待ち
			if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton0))
			{
				
				if(level == 1)
				{
					animation.Play("s02");
				}
				else if(level == 2)
				{
					animation.Play("s03");
				}
				else if(level == 3)
				{
					animation.Play("s04");
				}
				else if(level == 4)
				{
					animation.Play("s05");
				}
				else if(level == 5)
				{
					animation.Play("s06");
				}
				else if(level == 6)
				{
					Application.LoadLevel("Stage03");
				}
				
				// ゲーム開始
				playerObj.SendMessage("slideAct");
				
				act = true;
			}
			
		}
	
		// カメラ移動中の場合は完了を待つ
		else if(!animation.isPlaying)
		{
			act = false;
			// Finishing s01 makes level 1, so the next press plays s02; a press at level 6 loads
			// Stage03 instead.
			level++;
		}
		
	}
}
