using UnityEngine;
using System.Collections;

public class MovieEnd01 : MonoBehaviour {

	public bool inStage;  

	public float dilayTime;

	// Use this for initialization  
	void Start () {
		StartCoroutine("endAct");
	}
	 
	// Update is called once per frame
	void Update () {
	
	}

	 

	IEnumerator endAct(){
		yield return new WaitForSeconds(dilayTime);

		if(inStage){
			Application.LoadLevel("Stage_heven03");
		}else{
			Application.LoadLevel("Stage_jigoku03");
		}
	} 
 
}
