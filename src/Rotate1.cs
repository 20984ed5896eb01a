using UnityEngine;

public class Rotate1 : MonoBehaviour {
	
	public Rotate1 (){}
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		// Spins about Z at 800 degrees per second, independent of frame rate.
		transform.Rotate(0f, 0f, 1f * Time.deltaTime * 800);
	}

}
