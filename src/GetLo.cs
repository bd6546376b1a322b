/*
 * A pickup that, when a Player-tagged collider touches it, spawns itemgetPrefab, raises
 * PublicFlg.getLoPoint, sends GetLo(1) to the "my"-tagged object found at start and seAct03 to
 * the Controller object, and removes itself.
 */
using UnityEngine;

public class GetLo : MonoBehaviour {

    public GameObject itemgetPrefab;
    private bool effFlg;
    private GameObject player;
    private GameObject commandObj;

	// Use this for initialization
	void Start () {

        player = GameObject.FindWithTag("my");

        commandObj = GameObject.Find("Controller");
	}

    void OnTriggerEnter(Collider other) {

        if (other.gameObject.tag == "Player") {
            ApplyEffects();
            // The running count decides the heven03 results ending, with four or more leading to
            // Staffroom.
            PublicFlg.getLoPoint++;
            player.gameObject.SendMessage("GetLo", 1);

            commandObj.SendMessage("seAct03");

            Destroy(gameObject);

        }
    }

    void ApplyEffects() {
        Instantiate(itemgetPrefab, transform.position, transform.rotation);

        Destroy(gameObject);
    }

	// Update is called once per frame
	void Update () {
	
	}

}
