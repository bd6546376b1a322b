/*
 * Shows one of two speech bubbles when the player enters the trigger: the second once
 * PlayerStatus.key is 5 or more, otherwise the first. act01 blocks new bubbles until Update sees
 * the playing animation end and hides it.
 */
using UnityEngine;

public class RenComment : MonoBehaviour {

    private bool act01;

    private GameObject Obj;
    private GameObject comObj01;
    private GameObject comObj02;

    int[] flg = { 1, 0, 0, 0, 0 };

	// Use this for initialization
	void Start () {

        comObj01 = GameObject.Find("rencom01");
        comObj02 = GameObject.Find("rencom02");
        comObj01.renderer.enabled = false;
        comObj02.renderer.enabled = false;
        act01 = false;
	}
	
	void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag == "Player" && !act01) {
            // Checked first, so once the player has 5 keys the first bubble never shows again.
            if (PlayerStatus.key >= 5) {
                comObj02.renderer.enabled = true;
                comObj02.animation.Play("comment");
                flg[1] = 2;
                act01 = true;
            }
			else if (flg[0] >= 1) { 

                comObj01.renderer.enabled = true;
			    comObj01.animation.Play("comment");
				flg[0] = 2;
                act01 = true;
            }
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A flg entry of 2 marks the playing bubble, and setting it back to 1 re-arms it.
		if (act01) {
            if (flg[1] == 2 && !comObj02.animation.isPlaying) {
                comObj02.renderer.enabled = false;
                act01 = false;
                flg[1] = 1;
            }

			if (flg[0] == 2 && !comObj01.animation.isPlaying) {
				comObj01.renderer.enabled = false;
				act01 = false;
				flg[0] = 1;
			}
        }
	}
}
