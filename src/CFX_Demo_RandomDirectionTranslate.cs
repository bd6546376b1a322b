/*
 * Moves the object every frame along a direction fixed at start, and optionally also by scene
 * gravity.
 */
using UnityEngine;

public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour
{
	public float speed = 30;
	public bool gravity = false;
	public Vector3 baseDir = Vector3.zero;
	public Vector3 axis = Vector3.forward;
	
	private Vector3 dir;
	
	void Start () 
	{
		dir =  new Vector3(Random.Range(0,360f),Random.Range(0,360f), Random.Range(0,360f)).normalized;
		// Scaling zeroes the components where axis is zero, so the default forward axis keeps only
		// z.
		dir.Scale(axis);
		dir += baseDir;
	}
	
	void Update () 
	{
		transform.Translate(dir * speed * Time.deltaTime);
		
		if(gravity)
			transform.Translate(Physics.gravity * Time.deltaTime);
	}
}
