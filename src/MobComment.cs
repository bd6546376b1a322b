/*
 * Drives a character's speech bubbles when the player enters its trigger. Start finds four bubble
 * objects by name and hides them. OnTriggerEnter picks one bubble by progress and plays its
 * "comment" animation, and Update hides it once that animation ends. act01 blocks new triggers
 * while a bubble plays. flg records each bubble's state: 0 not yet available, 1 ready, 2 playing.
 */
using UnityEngine;

public class MobComment : MonoBehaviour {

    private bool act01;
    private bool getItem;

    private GameObject Obj;
    private GameObject comObj01;
    private GameObject comObj02;
    private GameObject comObj03;
    private GameObject comObj04;
    private GameObject keyitem;
    public GameObject itemgetPrefab;

    /// <summary>
    /// Only index 0 starts ready, so the first visit always shows the first bubble.
    /// </summary>
    int[] flg = { 1, 0, 0, 0, 0 };

	// Use this for initialization
	void Start () {
        comObj01 = GameObject.Find("mobcom01");
        comObj02 = GameObject.Find("mobcom02");
        comObj03 = GameObject.Find("mobcom03");
        comObj04 = GameObject.Find("mobcom04");
        comObj01.renderer.enabled = false;
        comObj02.renderer.enabled = false;
        comObj03.renderer.enabled = false;
        comObj04.renderer.enabled = false;
        act01 = false;
        getItem = false;
        keyitem = GameObject.Find("keyitem01");
	}
	
	void OnTriggerEnter(Collider other) {

        // Branches are checked in priority order. With score 120 and no item yet, the third bubble
        // shows even though the second is ready.
        if (other.gameObject.tag == "Player" && !act01) {
            if (getItem) {
                comObj04.renderer.enabled = true;
                comObj04.animation.Play("comment");
                flg[3] = 2;
                act01 = true;
            }
            else if (PlayerStatus.score >= 100 && !getItem) {

                Instantiate(itemgetPrefab, keyitem.transform.position, keyitem.transform.rotation);
                
                comObj03.renderer.enabled = true;
                comObj03.animation.Play("comment");
                flg[2] = 2;
                getItem = true;
                act01 = true;
            }
            else if (flg[1] >= 1) {
                comObj02.renderer.enabled = true;
                comObj02.animation.Play("comment");
                flg[1] = 2;
                act01 = true;
            }   
            else if (flg[0] >= 1) {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                flg[0] = 2;
                // Unlocks the second bubble for the next visit.
                flg[1] = 1;
                act01 = true;
            }
        }
    }

	// Update is called once per frame
	void Update () {
        // Once the animation stops, each check moves its entry from 2 to 1 and clears act01, so
        // the player must leave and re-enter the trigger to see another bubble.
        if (act01) {
            if (flg[0] == 2 && !comObj01.animation.isPlaying) {
                comObj01.renderer.enabled = false;
                act01 = false;
                flg[0] = 1;
            }

            if (flg[1] == 2 && !comObj02.animation.isPlaying) {
                comObj02.renderer.enabled = false;
                act01 = false;
                flg[1] = 1;
            }

            if (flg[2] == 2 && !comObj03.animation.isPlaying) {
                comObj03.renderer.enabled = false;
                act01 = false;
                flg[2] = 1;
            }

            if (flg[3] == 2 && !comObj04.animation.isPlaying) {
                comObj04.renderer.enabled = false;
                act01 = false;
                flg[3] = 1;
            }
        }
	}
}
