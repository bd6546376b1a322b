/*
 * Destroys its own object moment seconds after it starts, using a coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class BossCommentOut : MonoBehaviour
{
	public float moment;

	void Start ()
	{
		StartCoroutine("ComOut");
	}
	

	void Update ()
	{
	
	}
	
	private IEnumerator ComOut()
	{
		yield return new WaitForSeconds(moment);
		Destroy(gameObject);
	}
}
