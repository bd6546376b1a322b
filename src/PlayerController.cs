/*
 * Finds the object tagged chara01 at start and plays its jump animation on the frame the Jump
 * button goes down.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	// Use this for initialization
    private GameObject player;
	void Start () {

        player = GameObject.FindWithTag("chara01");
		
	}
	
	// Update is called once per frame
	void Update () {
		
        if(Input.GetButtonDown("Jump")){
            player.animation.Play("jump");
        }

	}
}
