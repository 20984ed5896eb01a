using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Cycles colours for the two truck models and passes the chosen index to the game scene.
/// </summary>
public class CarSelection : MonoBehaviour {
    public Color[] arry1;
    public GameObject truck,truck1;
    private int currentColorNumber;
	// Use this for initialization
	void Start () {
        currentColorNumber = 0;
        truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
        truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
    }
    public void OnCarChangeBtn(int value)
    {
       
        // Wraps the index over arry1's length: stepping past the last colour gives the first, and
        // stepping back from the first gives the last.
        currentColorNumber += value;
        if(currentColorNumber >= arry1.Length)
        {
            currentColorNumber = 0;
        }
        else if(currentColorNumber< 0)
        {
            currentColorNumber = arry1.Length - 1;
        }
        truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
        truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
    }
    public void OnPlayBtn()
    {
        // Stored under "ColorNumber" for the next scene to read.
        PlayerPrefs.SetInt("ColorNumber", currentColorNumber);
        SceneManager.LoadScene("Snow1");
    }
}
