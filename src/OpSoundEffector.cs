/*
 * Holds sound clips and plays slideSE once through the attached AudioSource when slideAct is
 * called, and hiJumpSE when HiJumpAct is, layering it over anything already playing.
 */
using UnityEngine;

public class OpSoundEffector : MonoBehaviour {

    public AudioClip slideSE;
    public AudioClip damageSE;
    public AudioClip keySE;
    public AudioClip hiJumpSE;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void slideAct() {
        audio.PlayOneShot(slideSE);
    }

    void HiJumpAct(int amount) {
        audio.PlayOneShot(hiJumpSE);
    }

}
