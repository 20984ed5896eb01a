/*
 * On enable it turns off emission on every particle system under the object, then one frame later
 * turns it back on and replays each one with its children.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	private ParticleSystem[] systems;

	void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		
		foreach(ParticleSystem system in systems)
		{
			system.enableEmission = false;
		}
		
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame()
	{
		yield return null;
		
		foreach(ParticleSystem system in systems)
		{
			system.enableEmission = true;
			system.Play(true);
		}
	}
}
