/*
 * Runs the truck shop. On start it folds the last round's "Totallscore" into the saved "Highscore"
 * balance and clears "Totallscore". Each frame it shows either buy or play controls for whichever
 * truck model is active, using the saved keys lock1 = 1, lock2 = 2 and lock3 = 3. Buy1, Buy2 and
 * Buy3 spend 2000, 5000 and 10000 and save both the unlock and the new balance. For example,
 * Highscore 1500 plus Totallscore 700 gives a balance of 2200; after Buy1 it is 200.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Buy:MonoBehaviour {
    int score;
    public GameObject buytext1, buytext2, buytext3; 
    public GameObject Buybtn1,Buybtn2,Buybtn3,Playbtn;
    public GameObject Bought,NotBought;
    public GameObject Playbtn1;
    public GameObject Truck1, Truck2, Truck3,tornado4;
    public Text scoretext;
    /// <summary>
    /// True until the matching truck is known to be unlocked, either from its saved lock key in
    /// Update or from a purchase made here.
    /// </summary>
    bool buy1 = true,buy2=true,buy3=true;
    // Use this for initialization
    void Start () {

        // Zeroing "Totallscore" right after adding it keeps a later Start from counting the same
        // round twice.
        score = PlayerPrefs.GetInt("Totallscore")+PlayerPrefs.GetInt("Highscore");
        PlayerPrefs.SetInt("Highscore", score);
        PlayerPrefs.SetInt("Totallscore", 0);
        
        scoretext.text = " "+score;	
	}
	
	// Update is called once per frame
	void Update () {
        // Truck1 needs no purchase, so all buy controls are hidden and only Playbtn is shown.
        if (Truck1.activeInHierarchy)
        {
            buytext1.SetActive(false);
            buytext2.SetActive(false);
            buytext3.SetActive(false);
            Playbtn.SetActive(true);
            Buybtn1.SetActive(false);
            Buybtn2.SetActive(false);
            Buybtn3.SetActive(false);

        }
        

        else if (Truck2.activeInHierarchy)
        {


            // The saved unlock clears buy1, so the else branch below takes over from this frame
            // on.
            if (PlayerPrefs.GetInt("lock1") == 1)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy1 = false; 
                Buybtn1.SetActive(false);
                Playbtn1.SetActive(true);
            }
            Playbtn.SetActive(false);
            // Playbtn1 and Buybtn1 are toggled against each other, so exactly one of them is shown
            // for this truck.
            if (buy1)
            {
                Playbtn1.SetActive(false); 
                    Buybtn1.SetActive(true);
                buytext1.SetActive(true);
                buytext2.SetActive(false);
                buytext3.SetActive(false);

            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn1.SetActive(false);
            }
            Buybtn2.SetActive(false);
            Buybtn3.SetActive(false);

        }
        else if (Truck3.activeInHierarchy)
        {
            // Each lock key is checked against its own number, 2 here, so a key that holds another
            // value still counts as locked.
            if (PlayerPrefs.GetInt("lock2") == 2)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy2 = false;
                Buybtn2.SetActive(false);
                Playbtn1.SetActive(true);
            }
            Playbtn.SetActive(false);
            Buybtn1.SetActive(false);
            if (buy2)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(true);
                buytext3.SetActive(false);
                Playbtn1.SetActive(false);
                Buybtn2.SetActive(true);
                

            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn2.SetActive(false);
                
            }
            Buybtn3.SetActive(false);

        }
        else if (tornado4.activeInHierarchy)
        {
            // Same pattern for the fourth model: a saved lock3 of 3 clears buy3, and the buy3
            // branch picks buy or play controls.
            if (PlayerPrefs.GetInt("lock3") == 3)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                buy3 = false;
                Buybtn3.SetActive(false);
                Playbtn1.SetActive(true);
            }
            Playbtn.SetActive(false);
            Buybtn1.SetActive(false);
            Buybtn2.SetActive(false);
            if (buy3)
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(true);
                Playbtn1.SetActive(false);
                Buybtn3.SetActive(true);


            }
            else
            {
                buytext1.SetActive(false);
                buytext2.SetActive(false);
                buytext3.SetActive(false);
                Playbtn1.SetActive(true);
                Buybtn3.SetActive(false);

            }

          
        }
    }
    /// <summary>
    /// With score below 2000 nothing is spent or saved, and only the NotBought panel is shown.
    /// </summary>
    public void Buy1()
    {
        if (score >= 2000)
        {
            PlayerPrefs.SetInt("lock1", 1);
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Buybtn1.SetActive(false);
            score -= 2000;
            // The balance is kept in the "Highscore" key, so it is saved right away and reused by
            // the next Start.
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text = " " + score;
            buy1 = false;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
    public void Buy2()
    {
        if (score >= 5000)
        {
            PlayerPrefs.SetInt("lock2", 2);
            buy2 = false;
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
            score -= 5000;
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
    public void Buy3()
    {
        if (score >= 10000)
        {
            PlayerPrefs.SetInt("lock3", 3);
            // Even though Buybtn3 is not hidden here, the next Update hides it because buy3 is now
            // false.
            buy3 = false;
            Bought.SetActive(true);
            Buybtn2.SetActive(false);
            Playbtn1.SetActive(true);
            Buybtn1.SetActive(false);
            score -= 10000;
            PlayerPrefs.SetInt("Highscore", score);
            scoretext.text = " " + score;
            print(score);
        }
        else
        {
            NotBought.SetActive(true);
        }
    }
}
