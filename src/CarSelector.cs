/*
 * Shows one of four vehicle models at a time and reports the choice to DataHandler._instance,
 * which must already exist. A model can be picked directly with the TruckNSelect methods, or by
 * stepping count with Next and previus. Once count is not zero, Update reapplies count's model
 * every frame, so stepping takes precedence over the direct picks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarSelector : MonoBehaviour {

    public GameObject Truck1, Truck2, Truck3,torando4;
    public int carSelected;
    /// <summary>
    /// Starts at 0, which matches no branch in Update, so until Next or previus is first called
    /// only the direct picks change the model.
    /// </summary>
    int count;
	// Use this for initialization
	void Start () {

        Truck1.SetActive(true);
        Truck2.SetActive(false);
        Truck3.SetActive(false);
        torando4.SetActive(false);
        carSelected = 1 ;
	}

    public void Truck1Select()
    {
        Truck1.SetActive(true);
        Truck2.SetActive(false);
        Truck3.SetActive(false);
        torando4.SetActive(false);
        
        carSelected = 1;
        DataHandler._instance.selectCar(1);
    }
    public void Truck2Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(true);
        Truck3.SetActive(false);
        torando4.SetActive(false);
        
        carSelected = 2;
        DataHandler._instance.selectCar(2);
    }
    public void Truck3Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(false);
        Truck3.SetActive(true);
        torando4.SetActive(false);
        carSelected = 3;
        DataHandler._instance.selectCar(3);

    }
    public void Truck4Select()
    {
        Truck1.SetActive(false);
        Truck2.SetActive(false);
        Truck3.SetActive(false);
        torando4.SetActive(true);
        carSelected = 4;
        DataHandler._instance.selectCar(4);
    }
    void Update()
    {
        // Each frame this re-activates the model for count and calls selectCar again, even when
        // nothing has changed.
        if (count == 1)
        {
            Truck1.SetActive(true);
            Truck2.SetActive(false);
            Truck3.SetActive(false);
            torando4.SetActive(false);
            carSelected = 1;
            DataHandler._instance.selectCar(1);

        }
        if (count==2)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(true);
            Truck3.SetActive(false);
            torando4.SetActive(false);
            carSelected = 2;
            DataHandler._instance.selectCar(2);

        }
        if(count == 3)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(false);
            Truck3.SetActive(true);
            torando4.SetActive(false);
            carSelected = 3;
            DataHandler._instance.selectCar(3);

        }
        if(count == 4)
        {
            Truck1.SetActive(false);
            Truck2.SetActive(false);
            Truck3.SetActive(false);
            torando4.SetActive(true);
            carSelected = 4;
            DataHandler._instance.selectCar(4);
        }
        
    }
    /// <summary>
    /// Clamped to 4, so from 0 the first call gives 1 and repeated calls stay at 4.
    /// </summary>
    public void Next()
    {
        count++;
        if (count >= 4)
        {
            count = 4;
        }
    }
    /// <summary>
    /// Clamped to 1: from 0 it goes to -1 and is raised to 1, and it never drops below the first
    /// model.
    /// </summary>
    public void previus()
    {
        count--;
        if (count <= 1)
        {
            count = 1;
        }
    }
   
}
