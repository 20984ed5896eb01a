using UnityEngine;

/// <summary>
/// Destroys its own GameObject one second after it spawns, such as the floating score popups.
/// </summary>
public class autodel : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("sec",1f);
	}
	void sec(){
        Destroy(gameObject);

    }
	
}
