using UnityEngine;

public class TitleEvent : MonoBehaviour {

	public Texture2D nomalTex;
	public Texture2D hoverTex;
	
	public string goScean;

	float moveDelay = 0.5f;	//時間差で読み込む

	// Use this for initialization
	void Start () {
	
	}
	


	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)
			||Input.GetKeyDown( KeyCode.Space)
			||Input.GetKeyDown( KeyCode.JoystickButton0)){
			Application.LoadLevel(goScean);
		}
	}
}
