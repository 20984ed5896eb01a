using UnityEngine;

/// <summary>
/// Keeps the chosen vehicle across scene loads.
/// </summary>
public class DataHandler : MonoBehaviour {

    public static DataHandler _instance;
    public static int carSel;
   

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
	// Use this for initialization
	void Start () {
		
        if(_instance == null)
        {
            _instance = this;
        }
        else
        {
            // A copy brought by a later load of the scene is removed, so only the first one lives on.
            Destroy(gameObject);
        }
        // Every Start resets the choice to vehicle 1, even on a duplicate instance.
        carSel = 1;
    }
	
	public void selectCar (int carNumber)
    {
        carSel = carNumber;
    }
}
