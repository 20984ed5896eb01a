/*
 * Drives a level's panels. Start fills four labels with the saved "playername". GameStart hides
 * the name list, shows the time bar, sets the time scale to 1 and enables the four enemies.
 * Restart and Mainmenu each show a Heyzap interstitial if one is ready, then load a scene.
 */
using UnityEngine.SceneManagement;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;

public class levelmanager : MonoBehaviour {
    
    // name panel 
    public Text playername,playername2,playername3,playername4;
    public GameObject namelistpanel;
   public GameObject Gameoverpanel;
    public GameObject scorepanel;
    public GameObject exitpanel;
    public GameObject timebar;

    public GameObject Enemy1;
    public GameObject Enemy2;
    public GameObject Enemy3;
    public GameObject Enemy4;


    // Use this for initialization
    void Start () {
        playername.text = PlayerPrefs.GetString("playername");
        playername2.text = PlayerPrefs.GetString("playername");
        playername3.text = PlayerPrefs.GetString("playername");
        playername4.text = PlayerPrefs.GetString("playername");
    }
    public void GameStart()
    {
        namelistpanel.SetActive(false);
        timebar.SetActive(true);
        // Sets normal game time, so timed and physics updates run at full speed from here.
        Time.timeScale = 1;
        Enemy1.SetActive(true);
        Enemy2.SetActive(true);
        Enemy3.SetActive(true);
        Enemy4.SetActive(true);
    }
    public void Gameover()
    { Gameoverpanel.SetActive(true);
        scorepanel.SetActive(false);
    }

    public void Restart()
    {
        
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();

        }
        // Reloads the current scene by its build index, which runs every Start in it again.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Mainmenu()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();

        }
        SceneManager.LoadScene("Main_Menu");
        // SceneManager.LoadScene takes effect at the end of the frame, so this write still runs. A
        // saved "notsave" of 5 or 3 becomes 3, and any other value becomes 2.
        if (PlayerPrefs.GetInt("notsave") == 5 || PlayerPrefs.GetInt("notsave") == 3)
        {
            PlayerPrefs.SetInt("notsave", 3);
        }
        else
        {
            PlayerPrefs.SetInt("notsave", 2);
        }
    }

    public void no()
    {
        exitpanel.SetActive(false);
    }
}
