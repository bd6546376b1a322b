/*
 * Holds the run's score, keys, event keys and lives in static fields that other scripts read.
 * Changes arrive through messages such as CatchCoin, GetLo and AddDamage. As lives drop it hides
 * life icons, and after game over it takes back a Lo point if GetLo came in this try and reloads the
 * current stage. Start resets the counters and increments PublicFlg.stageNum, so every stage start
 * counts toward the results rank divisor.
 */
using UnityEngine;
using System.Collections;

public class PlayerStatus : MonoBehaviour {

    public GUIStyle labelStyle;
    public static int score;
    /// <summary>
    /// life counts spare lives: 2 means three icons, and the run ends when it drops below 0.
    /// </summary>
    public static int life = 2;
    public static int key;
    public static int eventkey;
    public static bool clear;

    private int getLo;

    private GameObject life01;
    private GameObject life02;
    private GameObject life03;

    private GameObject playerObj;
    private GameObject comObj01;
    private float velocity = 8f;
    private float moveDelay = 3f;
    public float sustainTime = 3f;


    // Use this for initialization
    void Start () {

        score = 0;
        key = 0;
        life = 2;
        eventkey = 0;
        getLo = 0;

        life03 = GameObject.Find("Life03");
        life01 = GameObject.Find("Life01");
        life02 = GameObject.Find("Life02");

        playerObj = GameObject.FindWithTag("Player");
        comObj01 = GameObject.Find("gameovertext");
        comObj01.guiTexture.enabled = false;

        PublicFlg.stageNum++;

	}
	
	void CatchCoin (int amount)
    {
        score += amount;
    }

    void GetKey (int amount)
    {
        key += amount;
    }

    void GetEventKey(int amount)
    {
        eventkey += amount;
    }

    void GetLo(int amount)
    {
        getLo += amount;
    }

    void AddDamage(int amount)
    {
        life -= amount;

        // Example: at life 2, one hit gives 1 and hides Life03. A third hit gives -1, hides
        // Life01, sends endAct, starts End and shows the game-over text.
        if (life < 2)
            life03.guiTexture.enabled = false;
        if (life < 1)
            life02.guiTexture.enabled = false;
        if (life < 0){
            life01.guiTexture.enabled = false;
            playerObj.SendMessage("endAct");
            StartCoroutine("End");
            comObj01.guiTexture.enabled = true;
        }
    }


    /// <summary>
    /// After moveDelay seconds, loads the scene matching PublicFlg.inStage. An inStage value not
    /// listed loads nothing.
    /// </summary>
    IEnumerator End()
    {
        yield return new WaitForSeconds(moveDelay);

        if (getLo >= 1)
            PublicFlg.getLoPoint--;

        if (PublicFlg.inStage == "nomal01")
            Application.LoadLevel("Stage03");
        if (PublicFlg.inStage == "heven01")
            Application.LoadLevel("Stage_heven01");
        if (PublicFlg.inStage == "heven02")
            Application.LoadLevel("Stage_heven02");
        if (PublicFlg.inStage == "heven03")
            Application.LoadLevel("Stage_heven03");
        if (PublicFlg.inStage == "hell01")
            Application.LoadLevel("Stage_jigoku01");
        if (PublicFlg.inStage == "hell02")
            Application.LoadLevel("Stage_jigoku02");
        if (PublicFlg.inStage == "hell03")
            Application.LoadLevel("Stage_jigoku03");
        if (PublicFlg.inStage == "oshioki")
            Application.LoadLevel("Title");
    }
	
	// Update is called once per frame
    void Update()
    {
    }

}
