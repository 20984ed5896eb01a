/*
 * Fills the results screen from PlayerPrefs with the scores and names of the player and four
 * enemies, then reports the stored total score to a leaderboard through Unity's Social API. All of
 * it runs once in Start. Keys that were never set read as 0 or an empty string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
public class FinalScore : MonoBehaviour {
    private int leaderScore;
	public List<int> score;
	public Text playerscore;
	public Text Enemy1score;
	public Text Enemy2score;
	public Text Enemy3score;
	public Text Enemy4score;
    public Text playernametext;
    public Text eneme1nametext;
    public Text eneme2nametext;
    public Text eneme3nametext;
    public Text eneme4nametext;
    // Use this for initialization

    void Start () {

        // These values come from PlayerPrefs keys written elsewhere, so a key that was never set
        // shows as 0.
        playerscore.text=PlayerPrefs.GetInt("Playerscore").ToString();
        Enemy1score.text=PlayerPrefs.GetInt("enemy1score").ToString();
        Enemy2score.text = PlayerPrefs.GetInt("enemy2score").ToString();
        Enemy3score.text = PlayerPrefs.GetInt("enemy3score").ToString();
        Enemy4score.text = PlayerPrefs.GetInt("enemy4score").ToString();


        // name1 to name4 hold the random enemy names saved in RandomAssignname's Start.
        eneme1nametext.text = PlayerPrefs.GetString("name1");
        eneme2nametext.text = PlayerPrefs.GetString("name2");
        eneme3nametext.text = PlayerPrefs.GetString("name3");
        eneme4nametext.text = PlayerPrefs.GetString("name4");

        // The menu stores this name and writes Guestabc while its input field is empty.
        playernametext.text = PlayerPrefs.GetString("playername");
        leaderScore = PlayerPrefs.GetInt("Totallscore");

        // The report runs asynchronously and its callback only logs the result, so the texts above
        // never depend on it.
        Social.ReportScore(PlayerPrefs.GetInt("Totallscore"), "YOUR_LEADERBOARD_ID", (bool success) =>
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });
        leaderScore = PlayerPrefs.GetInt("Totallscore");
    }
	
}
