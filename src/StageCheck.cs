/*
 * Records this scene's stage name in PublicFlg.inStage, which the game-over and results code
 * branch on.
 */
using UnityEngine;

public class StageCheck : MonoBehaviour {

    public string thisStage;

	// Use this for initialization
	void Start () {

        PublicFlg.inStage = thisStage;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
