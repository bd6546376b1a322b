/*
 * Plays resultSE once through the attached AudioSource when the resultAct message arrives from
 * ResultEvent.
 */
using UnityEngine;

public class ResultSoundEffector : MonoBehaviour {

    public AudioClip resultSE;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void resultAct() {
        audio.PlayOneShot(resultSE);
    }

}
