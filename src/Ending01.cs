/*
 * Returns to the Title scene ten seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

public class Ending01 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine("endAct");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator endAct() {
        yield return new WaitForSeconds(10.0f);

        Application.LoadLevel("Title");
    }
}
