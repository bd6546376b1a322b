/*
 * The player's control script, on the Player body with its Rigidbody: moves the body with the
 * Horizontal and Vertical axes and, on the frame the Jump button goes down, lifts it and plays
 * the jump animation of the object tagged chara01. clearAct (goal) and endAct (game over) take
 * control away; LowJump and TrapShotAct(Vector3) bounce and launch the body.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	// Use this for initialization
    private GameObject player;
    private bool control = true;
    public float speed = 5f;
    public float jumpPower = 6f;
    public float lowJumpPower = 3f;
	void Start () {

        player = GameObject.FindWithTag("chara01");
		
	}
	
	// Update is called once per frame
	void Update () {
		
        if(!control){
            return;
        }

        transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * speed * Time.deltaTime);

        if(Input.GetButtonDown("Jump")){
            player.animation.Play("jump");
            rigidbody.AddForce(Vector3.up * jumpPower, ForceMode.VelocityChange);
        }

	}

    void clearAct() {
        control = false;
    }

    void endAct() {
        control = false;
    }

    void LowJump() {
        rigidbody.AddForce(Vector3.up * lowJumpPower, ForceMode.VelocityChange);
    }

    void TrapShotAct(Vector3 shotPower) {
        rigidbody.AddForce(shotPower, ForceMode.VelocityChange);
    }
}
