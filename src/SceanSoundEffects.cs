using UnityEngine;

public class SceanSoundEffects : MonoBehaviour {

	//SE
	public AudioClip SE01;
	public AudioClip SE02;
	public AudioClip SE03;
	public AudioClip SE04;
	public AudioClip SE05;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}


	//se1
	void seAct01()
	{
		audio.PlayOneShot(SE01);
	}

	//se2
	void seAct02()
	{
		audio.PlayOneShot(SE02);
	}

	//se3
	void seAct03()
	{
		audio.PlayOneShot(SE03);
	}

	//se4
	void seAct04()
	{
		audio.PlayOneShot(SE04);
	}

	//se5
	void seAct05()
	{
		audio.PlayOneShot(SE05);
	}
}
