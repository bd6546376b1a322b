/*
 * Removes its own GameObject one second after it starts, giving spawned attack effects a fixed
 * lifetime.
 */
using UnityEngine;
using System.Collections;

public class BossEffect : MonoBehaviour {
    float moveDelay = 1.0f;
	// Use this for initialization
	void Start () {
        StartCoroutine("end");
	}
    

    IEnumerator end()
    {
        yield return new WaitForSeconds(moveDelay);

        Destroy(gameObject);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
