/*
 * Restarts every child particle system one frame after the object is enabled, and holds emission
 * off until then.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;
	
	void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		
		foreach (ParticleSystem ps in systems)
			ps.enableEmission = false;

 		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame()
	{
		yield return null;
		
		foreach (ParticleSystem ps in systems)
		{
			ps.enableEmission = true;
			// Passing true to Play also starts each system's own children.
			ps.Play(true);
		}
	}
}
