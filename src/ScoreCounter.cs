/*
 * Copies PlayerStatus.score into this object's GUIText every frame, so the display follows any
 * score change.
 */
using UnityEngine;

public class ScoreCounter : MonoBehaviour {


    int point;

	// Use this for initialization
	void Start () {

        point = PlayerStatus.score;

	}
	
	// Update is called once per frame
	void Update () {

        point = PlayerStatus.score;
        guiText.text = point.ToString();

	}
}
