/*
 * Runs the main menu. Start caches a Chartboost interstitial, starts Heyzap and activates Google
 * Play Games, signing the local user in if needed. Each frame it sets a default player name and
 * shows or hides the rate-us panel from the notsave value in PlayerPrefs. Button handlers load the
 * Selection scene with interstitial ads, open store and policy pages, show the leaderboard and
 * toggle the exit, settings, start and rate panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using ChartboostSDK;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Heyzap;
public class MenuManager : MonoBehaviour {
    string leaderboardId = "10";
    public InputField input;
    string playername;
    /// <summary>
    /// Because it is static, the Play counter survives scene loads for as long as the app runs.
    /// </summary>
    static int count;
    public GameObject Exitpanel;
    public GameObject seetingpanel;
    public GameObject startpanel;
    public GameObject rateuspanel;

    // Use this for initialization
    void Start () {
        Chartboost.cacheInterstitial(CBLocation.Default);
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        GooglePlayGames.PlayGamesPlatform.Activate();
        if (!Social.localUser.authenticated)
        {
            // The sign-in result is ignored.
            Social.localUser.Authenticate((bool success) =>
            {
            });
        }
    }
	
	// Update is called once per frame
	void Update () {
        checkupdate();
    }
    void checkupdate()
    {
        // While the field is empty this writes Guestabc every frame, replacing any saved name.
        if (input.text == string.Empty)
        {
            PlayerPrefs.SetString("playername", "Guestabc");
        }
        // notsave 2 shows the panel and 1, 3 or 5 hide it; any other value, including an unset 0,
        // leaves the panel as it is.
        if (PlayerPrefs.GetInt("notsave") == 2)
        {
            rateuspanel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("notsave") == 1)
        {
            rateuspanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("notsave") == 5)
        {
            rateuspanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("notsave") == 3)
        {
            rateuspanel.SetActive(false);
        }

    }
    /// <summary>
    /// Saves the typed name; if the field is empty, the next checkupdate replaces it with Guestabc.
    /// </summary>
    public void setname()
    {
        playername = input.text;
        PlayerPrefs.SetString("playername", playername);
    }
    

    public void Gamecenter()
    {
        Social.ShowLeaderboardUI();
    }

    public void Play()
    {
        // The first Play with ads at 0 shows an ad and sets ads to 1. After that, counts 1, 2, 3
        // show an ad on 3 and reset the count to 0.
        count += 1;
        if (PlayerPrefs.GetInt("ads") == 0)
        {
            HZInterstitialAd.Show();
            PlayerPrefs.SetInt("ads", 1);
        }
        if (count == 3)
        {

            HZInterstitialAd.Show();
            count = 0;
        }
        SceneManager.LoadScene("Selection");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.tornadogame.twisterio");
    }
    public void Rateus1()
    {
        
            // save is set just before it is checked, so notsave always becomes 5, which keeps the
            // panel hidden from then on.
            PlayerPrefs.SetInt("save", 1);

            if (PlayerPrefs.GetInt("save") == 1)
            {
                PlayerPrefs.SetInt("notsave", 5);
            }


            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.tornadogame.twisterio");

        
    }

    public void yes()
    {
        Application.Quit();
    }
    public void ExitGame()
    {
        // Shows the Chartboost interstitial cached in Start before the exit prompt appears.
        Chartboost.showInterstitial(CBLocation.Default);
        Exitpanel.SetActive(true);
    
    }
    public void No()
    {
        Exitpanel.SetActive(false);
    }

    public void Seeting()
    {
        seetingpanel.SetActive(true);
    }
    public void Addinfo()
    {
        startpanel.SetActive(true);
    }
    public void Policy()
    {
        
        Application.OpenURL("https://termsfeed.com/privacy-policy/YOUR_POLICY_ID");
    }
    public void cross()
    {
        seetingpanel.SetActive(false);
    }
    public void cross1()
    {
        // Storing 1 keeps the panel hidden on later frames too, since checkupdate reads notsave
        // every frame.
        PlayerPrefs.SetInt("notsave", 1);
        rateuspanel.SetActive(false);
    }
}
