/*
 * Activates the vehicle matching the static DataHandler.carSel chosen in the menu and deactivates
 * the other three. A value outside 1 to 4 leaves all four models in their scene state.
 */
using UnityEngine;

public class DataImplementation : MonoBehaviour {
    public int carSelected;
    public GameObject Truck1,Truck2,Truck3,Tornado4;
	// Use this for initialization
	void Start () {
        carSelected = DataHandler.carSel;
        if (carSelected == 1)
        {
            Truck1.SetActive(true);
            Truck2.SetActive(false);
            Truck3.SetActive(false);
            Tornado4.SetActive(false);
        }
        else if (carSelected == 2)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(true);
            Truck3.SetActive(false);
            Tornado4.SetActive(false);
        }
        else if (carSelected == 3)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(false);
            Truck3.SetActive(true);
            Tornado4.SetActive(false);
        }else if(carSelected == 4)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(false);
            Truck3.SetActive(false);
            Tornado4.SetActive(true);
        }
	}
	
	
}
