/*
 * Ends a stage. Entering the goal trigger, or a BossClear message, shows the clear text, sends
 * clearAct to the player object, sets a route flag and loads Goal01 after three seconds. cleared
 * keeps the trigger from firing twice.
 */
using UnityEngine;
using System.Collections;

public class GoalAct02 : MonoBehaviour {

    bool cleared;

    private GameObject comObj01;

    float moveDelay = 3.0f;
    GameObject playerObj;
    GameObject playerObj02;
    public string cource;

	// Use this for initialization
	void Start () {

        playerObj = GameObject.FindWithTag("my");

        comObj01 = GameObject.Find("cleartext");
        comObj01.guiTexture.enabled = false;

        playerObj02 = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    

    void BossClear() {

        StartCoroutine("End");

        cleared = true;
        // BossClear always picks the heven route, whatever cource holds.
        PublicFlg.heven = true;

        playerObj02.gameObject.SendMessage("clearAct");

        comObj01.guiTexture.enabled = true;
    }

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player" && !cleared) {

            // Set before the messages are sent, so a second overlap during the delay does nothing.
            cleared = true;

            other.gameObject.SendMessage("clearAct");

            gameObject.animation.Play("open");

            comObj01.guiTexture.enabled = true;

            // Any cource other than exactly "heven" sets the hell flag.
            if (cource == "heven") {
                PublicFlg.heven = true;
            }
            else {
                PublicFlg.hell = true;
            }
            StartCoroutine("End");
        }
    }

    IEnumerator End()
    {
        yield return new WaitForSeconds(moveDelay);

        Application.LoadLevel("Goal01");
    }
}
