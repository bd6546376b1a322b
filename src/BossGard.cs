/*
 * Holds the shared objHit shelter flag and clears PlayerStatus.key when its scene starts.
 */
using UnityEngine;

public class BossGard : MonoBehaviour {
    public static bool objHit = false;
	// Use this for initialization
	void Start () {
        PlayerStatus.key = 0;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
