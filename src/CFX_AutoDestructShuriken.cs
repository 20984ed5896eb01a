using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;

	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
    }
	
	/// <summary>
	/// Restarted on every enable; every half second, once the particles with their children are done,
	/// deactivates the object (OnlyDeactivate) or destroys it, and stops checking.
	/// </summary>
	IEnumerator CheckIfAlive ()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			if(!GetComponent<ParticleSystem>().IsAlive(true))
			{
				if(OnlyDeactivate)
					gameObject.SetActive(false);
				else
					Destroy(gameObject);
				break;
			}
		}
	}
}
