/*
 * Drives one character's speech bubble, a single object whose texture changes with progress. The
 * first visit shows tex01, and later visits show tex02 until PlayerStatus.eventkey reaches 2. That
 * visit shows tex03 once and spawns a key item, and tex04 shows from then on. act01 blocks new
 * bubbles while one plays, and Update hides the bubble once its comment animation stops.
 */
using UnityEngine;

public class Oni02Comment : MonoBehaviour {

    private bool act01;

    public GameObject comObj01;
    public GameObject itemgetPrefab;

    public Texture tex01;
    public Texture tex02;
    public Texture tex03;
    public Texture tex04;

    private int count;
    private bool getItem;

    private GameObject playerObj;
    private GameObject keyitem;

    int[] flg = { 1, 0, 0, 0 };

    // Use this for initialization
    void Start()
    {

        comObj01.renderer.enabled = false;
        act01 = false;
        playerObj = GameObject.FindWithTag("Player");
        // Set only here, so tex01 shows only on the first visit, before any other texture replaces
        // it.
        comObj01.renderer.material.mainTexture = tex01;
        getItem = false;
        keyitem = GameObject.Find("keyitem02");
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player" && !act01)
        {
            if (getItem) {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                flg[3] = 2;
                comObj01.renderer.material.mainTexture = tex04;
                act01 = true;
            }
            else if (PlayerStatus.eventkey >= 2) {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                flg[2] = 2;
                comObj01.renderer.material.mainTexture = tex03;

                Instantiate(itemgetPrefab, keyitem.transform.position, keyitem.transform.rotation);

                getItem = true;
                act01 = true;
            }
            else if (count >= 1) {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                comObj01.renderer.material.mainTexture = tex02;
                flg[1] = 2;
                act01 = true;
            }
            else if (flg[0] >= 1)
            {
                comObj01.renderer.enabled = true;
                comObj01.animation.Play("comment");
                flg[0] = 2;
                act01 = true;
                // Only this branch raises count, so it runs just on the first visit. With count at
                // 1, later visits go to tex02.
                count++;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (act01)
        {
            // All four entries watch the same animation, so whichever entry is 2 returns to 1 when
            // it stops.
            if (flg[0] == 2 && !comObj01.animation.isPlaying)
            {
                comObj01.renderer.enabled = false;
                act01 = false;
                flg[0] = 1;
            }
            if (flg[1] == 2 && !comObj01.animation.isPlaying)
            {
                comObj01.renderer.enabled = false;
                act01 = false;
                flg[1] = 1;
            }
            if (flg[2] == 2 && !comObj01.animation.isPlaying)
            {
                comObj01.renderer.enabled = false;
                act01 = false;
                flg[2] = 1;
            }

            if (flg[3] == 2 && !comObj01.animation.isPlaying)
            {
                comObj01.renderer.enabled = false;
                act01 = false;
                flg[3] = 1;
            }
        }
    }
}
