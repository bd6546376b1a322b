/*
 * Static values carried across scenes: run totals, route flags, the current stage name and a stage
 * count. Start resets all of them, so the scene holding this component begins a new run.
 */
using UnityEngine;

public class PublicFlg : MonoBehaviour {

    public static int allScore;
    public static int allLife;
    public static int allKey;
    public static int allPoint;
    public static bool heven;
    public static bool hell;
    public static int getLoPoint;
    public static string inStage;
    public static int stageNum;
    public static int totalPoint;

	// Use this for initialization
	void Start () {

        allScore = 0;
        allLife = 0;
        allKey = 0;
        allPoint = 0;
        heven = false;
        hell = false;
        getLoPoint = 0;
        inStage = "OP";
        stageNum = 0;
        
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
