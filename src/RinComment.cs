/*
 * Shows a character's speech bubbles as the player enters its trigger, counting visits: the first
 * five show the first bubble and later visits the second. act01 blocks new bubbles until Update
 * sees the playing animation end, hides the bubble and re-arms its flg entry.
 */
using UnityEngine;

public class RinComment : MonoBehaviour {

    private bool act01;

    private GameObject Obj;
    private GameObject comObj01;
    private GameObject comObj02;
    private GameObject comObj03;

    public GameObject warpPoint;
    private GameObject playerObj;

    /// <summary>
    /// Never reset, so the visit count lasts as long as this object does.
    /// </summary>
    private int count;

    int[] flg = { 1, 0, 0 };

	// Use this for initialization
	void Start () {
        comObj01 = GameObject.Find("rincom01");
        comObj02 = GameObject.Find("rincom02");
        comObj03 = GameObject.Find("rincom03");
        comObj01.renderer.enabled = false;
        comObj02.renderer.enabled = false;
        comObj03.renderer.enabled = false;
        act01 = false;
        playerObj = GameObject.FindWithTag("Player");
	}

    void OnTriggerEnter(Collider other) {

        if (other.gameObject.tag == "Player" && !act01) {
            // count rises with every bubble shown, so visits 1 to 5 take the branch below and
            // visit 6 onward takes this one.
            if (count >= 5) {
                comObj02.renderer.enabled = true;
                comObj02.animation.Play("comment");
                flg[1] = 2;
                act01 = true;
                count++;
            }

            else if (flg[0] >= 1) {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                flg[0] = 2;
                act01 = true;
                count++;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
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
            // When the third bubble's animation ends, the player is also moved to warpPoint's
            // position.
            if (flg[2] == 2 && !comObj03.animation.isPlaying) {
                comObj03.renderer.enabled = false;
                act01 = false;
                flg[2] = 1;

                playerObj.gameObject.transform.position = warpPoint.transform.position;
            }
        }
    }
}
