using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Cycles colours for the two truck models and passes the chosen index to the game scene.
/// </summary>
public class CarSelection : MonoBehaviour {
    public Color[] arry1;
    public GameObject truck,truck1;
    private int currentCarNumber;
	// Use this for initialization
	void Start () {
        currentCarNumber = 0;
        truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentCarNumber];
        truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentCarNumber];
    }
    public void OnCarChangeBtn(int value)
    {
       
        // Wraps the index over arry1's length: stepping past the last colour gives the first, and
        // stepping back from the first gives the last.
        currentCarNumber += value;
        if(currentCarNumber >= arry1.Length)
        {
            currentCarNumber = 0;
        }
        else if(currentCarNumber< 0)
        {
            currentCarNumber = arry1.Length - 1;
        }
        truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentCarNumber];
        truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentCarNumber];
    }
    public void OnPlayBtn()
    {
        // Stored under "ColorNumber" for the next scene to read.
        PlayerPrefs.SetInt("ColorNumber", currentCarNumber);
        SceneManager.LoadScene("Snow1");
    }
}
