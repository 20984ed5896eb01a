/*
 * Holds the player's score and four enemy scores in one shared instance that BigObstacle and
 * Sizecompare read. Start resets the saved per-round score keys, caps the frame rate at 60 and
 * unpauses audio. Each frame, Update puts any deactivated player or enemy back at a fixed spawn
 * point and sets particle start speeds from the scores. Score, enemyscore and enemyscore1 to
 * enemyscore3 add points and save them, and "Totallscore" is later read by Buy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;
public class ScoreManager : MonoBehaviour
{
    public GameObject SpeedUp;
    public GameObject player;
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public ParticleSystem particle;
    public ParticleSystem enemyparticle;
    public ParticleSystem enemyparticle1;
    public ParticleSystem enemyparticle2;
    public ParticleSystem enemyparticle3;
    /// <summary>
    /// Only the first ScoreManager to start sets this, so other scripts always reach that one.
    /// </summary>
    public static ScoreManager _instance;
    public int scorecount ;
    public Text scoretext;
    public int enemyscorecount;
    public int enemyscorecount1;
    public int enemyscorecount2;
    public int enemyscorecount3;
    Vector3 pos;
    Vector3 pos1;
    Vector3 pos2;
    Vector3 pos3;
    Vector3 pos4;
    /// <summary>
    /// Each flag lets its speed-up fire once per scene load.
    /// </summary>
    bool firstspeedup=true, secondspeedup=true;
    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;
        AudioListener.pause = false;
        // Replaces any inspector value with the object tagged "Player"; if none exists,
        // updatefunction fails on its first access.
        player = GameObject.FindGameObjectWithTag("Player");
        PlayerPrefs.DeleteKey("Playerscore");
        PlayerPrefs.DeleteKey("enemy1score");
        PlayerPrefs.DeleteKey("enemy2score");
        PlayerPrefs.DeleteKey("enemy3score");
        PlayerPrefs.DeleteKey("enemy4score");
       
        if (_instance == null)
        {
            _instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
        updatefunction();
    }
    void updatefunction()
    {
        // A deactivated player, for example one switched off by Sizecompare, is switched back on
        // and moved to (51, 0, 33.9).
        if (player.activeInHierarchy)
        {
        }
        else
        {
           
            player.SetActive(true);
            pos = player.transform.position;
            pos.x = 51;
            pos.y = 0;
            pos.z = 33.9F;
            player.transform.position = pos;
        }
        if (!enemy1.activeInHierarchy)
        {
            enemy1.SetActive(true);
            pos1 = enemy1.transform.position;
            pos1.x = 30.38F;
            pos1.y = 0.31F;
            pos1.z = 52;
            enemy1.transform.position = pos1;
        }
        if (!enemy2.activeInHierarchy)
        {
            enemy2.SetActive(true);
            pos2 = enemy2.transform.position;
            pos2.x = 58.1f;
            pos2.y = 0.31F;
            pos2.z = 14.7f;
            enemy2.transform.position = pos2;
        }
        if (!enemy3.activeInHierarchy)
        {
            enemy3.SetActive(true);
            pos3 = enemy3.transform.position;
            pos3.x = 58.1f;
            pos3.y = 0.31F;
            pos3.z = 47.4f;
            enemy3.transform.position = pos3;
        }
        if (!enemy4.activeInHierarchy)
        {
            enemy4.SetActive(true);
            pos4 = enemy4.transform.position;
            pos4.x = -4.1f;
            pos4.y = 0.31F;
            pos4.z = -27.4f;
            enemy4.transform.position = pos4;
        }
            // At 80 points the player's particles go to speed 13 and SpeedUp shows for 1.5
            // seconds. If one frame crosses both 80 and 300, both blocks run and the later one
            // leaves the speed at 15.
            if (scorecount >= 80&&firstspeedup)
        {
            firstspeedup = false;
            SpeedUp.SetActive(true);

            StartCoroutine(speedupclose());
            var main = particle.main;
            main.startSpeed = 13;
        }
        if(scorecount>=300&& secondspeedup){
            SpeedUp.SetActive(true);
            StartCoroutine(speedupclose());
            secondspeedup = false;
            var main = particle.main;
            main.startSpeed = 15;

        }

        // child1 enemy1
        if(enemyscorecount >= 0)
        {
            var main = enemyparticle.main;
            main.startSpeed = 13;
        }
        if (enemyscorecount >= 50)
        {
            var main = enemyparticle.main;
            main.startSpeed = 15;
        }
        //child2 enemy2
        if (enemyscorecount1 >= 0)
        {
            var main = enemyparticle1.main;
            main.startSpeed = 13;
        }
        if (enemyscorecount1 >= 50)
        {
            var main = enemyparticle1.main;
            main.startSpeed = 15;
        }
        // child3 enemy3 
        if(enemyscorecount2 >=0)
        {
            var main = enemyparticle2.main;
            main.startSpeed = 13;
        }
        if (enemyscorecount2 >= 50)
        {
            var main = enemyparticle2.main;
            main.startSpeed = 15;
        }
        if (enemyscorecount3 >= 0)
        {
            var main = enemyparticle3.main;
            main.startSpeed = 13;
        }
        if (enemyscorecount3 >= 50)
        {
            var main = enemyparticle3.main;
            main.startSpeed = 15;
        }
    }
    /// <summary>
    /// Each speed-up runs its own copy, so SpeedUp is hidden 1.5 seconds after whichever one
    /// started last.
    /// </summary>
    IEnumerator speedupclose()
    {
        yield return new WaitForSeconds(1.5f);
        SpeedUp.SetActive(false);
    }
    /// <summary>
    /// "Totallscore" is overwritten with this round's running total, not added to, so Buy sees only
    /// the latest round's score.
    /// </summary>
    public void Score(int score)
    {
        scorecount += score;
        PlayerPrefs.SetInt("Playerscore", scorecount);
        PlayerPrefs.SetInt("Totallscore", scorecount);
        scoretext.text = scorecount.ToString();
    }
    public void enemyscore(int score)
    {
        
        enemyscorecount += score;
        PlayerPrefs.SetInt("enemy1score", enemyscorecount);
    }
    public void enemyscore1(int score)
    {

        enemyscorecount1 += score;
        PlayerPrefs.SetInt("enemy2score",enemyscorecount1);
    }
    public void enemyscore2(int score)
    {
        enemyscorecount2 += score;
        PlayerPrefs.SetInt("enemy3score", enemyscorecount2);
    }
    public void enemyscore3(int score){
        enemyscorecount3 += score;
        PlayerPrefs.SetInt("enemy4score", enemyscorecount3);
    }
}
