/*
 * Runs the results screen. Start hides every portrait, bubble and number, adds this stage's score,
 * lives and keys to the PublicFlg totals, works out the rank and shows the route portrait. NextAct
 * then reveals the numbers, frame and rank bubble on a timer. Once the bubble appears, act lets a
 * click, Space or joystick button 0 call ChangeStage, which NextAct also calls itself six seconds
 * later. The next scene depends on PublicFlg.inStage and the route flags.
 */
using UnityEngine;
using System.Collections;

public class ResultEvent : MonoBehaviour {

    private float moveDelay00 = 3.0f;
    private float moveDelay01 = 0.5f;
    private float moveDelay02 = 6.0f;

    private int scorePoint;
    private int lifePoint;
    private int keyPoint;
    private bool act;
    private int rank;

    private GameObject renCom01;
    private GameObject renCom02;
    private GameObject renCom03;
    private GameObject renCom04;
    private GameObject renframe;
    private GameObject Ren;
    private GameObject rinCom01;
    private GameObject rinCom02;
    private GameObject rinCom03;
    private GameObject rinCom04;
    private GameObject rinframe;
    private GameObject Rin;

    private GameObject Score;
    private GameObject Life;
    private GameObject Key;

	// Use this for initialization
	void Start () {
        renCom01 = GameObject.Find("renCom01");
        renCom02 = GameObject.Find("renCom02");
        renCom03 = GameObject.Find("renCom03");
        renCom04 = GameObject.Find("renCom04");
        renframe = GameObject.Find("renframe");
        Ren = GameObject.Find("Ren");
        rinCom01 = GameObject.Find("rinCom01");
        rinCom02 = GameObject.Find("rinCom02");
        rinCom03 = GameObject.Find("rinCom03");
        rinCom04 = GameObject.Find("rinCom04");
        rinframe = GameObject.Find("rinframe");
        Rin = GameObject.Find("Rin");

        Score = GameObject.Find("Score");
        Life = GameObject.Find("Life");
        Key = GameObject.Find("Key");

        rank = 0;

        // ResetAct must run before anything is shown, and ScoreCount must run before NextAct,
        // which displays the totals it updates.
        ResetAct();
        ScoreCount();
        CourceEvent();
        StartCoroutine("NextAct");
    }
	
    void ResetAct() {
        renCom01.guiTexture.enabled = false;
        renCom02.guiTexture.enabled = false;
        renCom03.guiTexture.enabled = false;
        renCom04.guiTexture.enabled = false;
        renframe.guiTexture.enabled = false;
        Ren.guiTexture.enabled = false;
        rinCom01.guiTexture.enabled = false;
        rinCom02.guiTexture.enabled = false;
        rinCom03.guiTexture.enabled = false;
        rinCom04.guiTexture.enabled = false;
        rinframe.guiTexture.enabled = false;
        Rin.guiTexture.enabled = false;
 
        Score.guiText.text = string.Empty;
        Life.guiText.text = string.Empty;
        Key.guiText.text = string.Empty;
    }

    void ScoreCount() {
        PublicFlg.allScore += PlayerStatus.score;
        // Lives count the spare lives plus the current one, so PlayerStatus.life 1 adds 2.
        PublicFlg.allLife += (PlayerStatus.life + 1);
        PublicFlg.allKey += PlayerStatus.key;
        scorePoint = PlayerStatus.score;
        lifePoint = PlayerStatus.life + 1;
        keyPoint = PlayerStatus.key;

        // totalPoint is rebuilt from the running totals each time, and only the current stage's
        // bonus is added.
        PublicFlg.totalPoint = PublicFlg.allScore + (PublicFlg.allLife * 50);
        if (PublicFlg.inStage == "heven01")
            PublicFlg.totalPoint+=200;
        if (PublicFlg.inStage == "heven02")
            PublicFlg.totalPoint+=500;
        if (PublicFlg.inStage == "heven03")
            PublicFlg.totalPoint+=800;
        if (PublicFlg.inStage == "hell01")
            PublicFlg.totalPoint+=200;
        if (PublicFlg.inStage == "hell02")
            PublicFlg.totalPoint+=500;
        if (PublicFlg.inStage == "hell03")
            PublicFlg.totalPoint += 800;

        // Integer average per stage. Totals of 120 score and 2 lives give 120 + 100 = 220, heven01
        // adds 200 for 420, and with stageNum 2 the rank is 210.
        rank = PublicFlg.totalPoint / PublicFlg.stageNum;
    }
	
    /// <summary>
    /// Shows one bubble for the route's character by rank band: 350 and up, 250 to 349, 200 to 249,
    /// or below 200. Rank 210 shows the second bubble. Both routes are checked, so two bubbles show
    /// if both flags are set.
    /// </summary>
    void rankingEvent() {
        if (PublicFlg.heven) {
            if (rank >= 350) {
                rinCom04.guiTexture.enabled = true;

            }
            else if (rank >= 250) {
                rinCom03.guiTexture.enabled = true;

            }
            else if (rank >= 200) {
                rinCom02.guiTexture.enabled = true;

            }
            else {
                rinCom01.guiTexture.enabled = true;

            }
        }
        if (PublicFlg.hell) {
            if (rank >= 350) {
                renCom04.guiTexture.enabled = true;

            }
            else if (rank >= 250) {
                renCom03.guiTexture.enabled = true;

            }
            else if (rank >= 200) {
                renCom02.guiTexture.enabled = true;

            }
            else {
                renCom01.guiTexture.enabled = true;

            }
        }
    }
    
    void CourceEvent() {
        if (PublicFlg.heven)
            Rin.guiTexture.enabled = true;
        if (PublicFlg.hell)
            Ren.guiTexture.enabled = true;
    }

	// Update is called once per frame
	void Update () {
		// act becomes true only near the end of NextAct, so input before the rank bubble appears
		// is ignored.
		if(act){
            if (Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton0)) {
                ChangeStage();
            }   
        }
	}

    void ChangeStage() {
        // From nomal01 the route flag picks the next stage. From heven03, a getLoPoint of four or
        // more chooses Staffroom over Stage_heven_end.
        if (PublicFlg.inStage == "nomal01") {
            if (PublicFlg.hell) {
                Application.LoadLevel("Stage_jigoku01");
            }
            if (PublicFlg.heven) {
                Application.LoadLevel("Stage_heven01");
            }
        }
        if (PublicFlg.inStage == "heven01") {
            Application.LoadLevel("Stage_heven02");
        }
        if (PublicFlg.inStage == "heven02") {
            Application.LoadLevel("t_cut");
        }
        if (PublicFlg.inStage == "heven03") {
            if (PublicFlg.getLoPoint >= 4)
                Application.LoadLevel("Staffroom");
            else
                Application.LoadLevel("Stage_heven_end");
        }
        if (PublicFlg.inStage == "hell01") {
            Application.LoadLevel("Stage_jigoku02");
        }
        if (PublicFlg.inStage == "hell02") {
            Application.LoadLevel("j_cut");
        }
        if (PublicFlg.inStage == "hell03") {
            Application.LoadLevel("Stage_jigoku_end");
        }            
    }

    /// <summary>
    /// Timeline: score at 2 s, life at 2.5 s, keys at 3 s, frame at 5 s, then the sound message and
    /// rank bubble at 7 s. If no input comes first, the stage changes automatically at 13 s.
    /// </summary>
    IEnumerator NextAct() {
        yield return new WaitForSeconds(2.0f);

        Score.guiText.text = PublicFlg.allScore.ToString();

        yield return new WaitForSeconds(moveDelay01);

        Life.guiText.text = PublicFlg.allLife.ToString();

        yield return new WaitForSeconds(moveDelay01);

        Key.guiText.text = PublicFlg.allKey.ToString();

        yield return new WaitForSeconds(2.0f);

        if (PublicFlg.heven)
            rinframe.guiTexture.enabled = true;
        if (PublicFlg.hell)
            renframe.guiTexture.enabled = true;

        yield return new WaitForSeconds(2.0f);

        // Reaches every component on this GameObject that has a resultAct method, such as
        // ResultSoundEffector.
        SendMessage("resultAct");

        rankingEvent();

        act = true;

        yield return new WaitForSeconds(moveDelay02);

        ChangeStage();

    }

}
