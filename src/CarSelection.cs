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
       
        // Wraps the index: stepping up to 4 goes to 0, stepping down to 0 or below goes to 4.
        // arry1 must hold at least five colours or index 4 is out of range.
        currentCarNumber += value;
        if(currentCarNumber >= 4)
        {
            currentCarNumber = 0;
        }
        else if(currentCarNumber<= 0)
        {
            currentCarNumber = 4;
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
