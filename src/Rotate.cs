using UnityEngine;

public class Rotate : MonoBehaviour {

	public Rotate (){}
	// Use this for initialization
	void Start () {
	
	}
	
   void Update () {
		// Spins about Y at 800 degrees per second, independent of frame rate.
		transform.Rotate(0f, 1f * Time.deltaTime * 800, 0f);
	}
}
