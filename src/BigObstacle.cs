/*
 * Makes a large pickup that can only be collected once the collector's score in the shared
 * ScoreManager is high enough. Each frame, updatefunction refreshes one flag per collector from
 * ScoreManager._instance. A trigger hit from a collector whose flag is false scores points, sticks
 * this object to that collider, turns off its own collider and starts a timed destroy. The player
 * needs 300 points and each of the four enemies 150; until then their hits are ignored.
 * ScoreManager._instance must be set before the first Update runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class BigObstacle : MonoBehaviour {

	/// <summary>
	/// Only the first BigObstacle to start sets this; later instances leave it pointing at that
	/// one.
	/// </summary>
	public static BigObstacle _instance;
	private GameObject canvas_;
	Vector3 spawnPosition;
    public Text scoretext;
    private static int scorecount;
    public AudioSource audio;
	// Use this for initialization
	void Start () {
        canvas_ = GameObject.FindGameObjectWithTag("canvas");
     

        if (_instance == null)
		{
			_instance = this;
		}
		spawnPosition = transform.position;
		

	}

	
	// Update is called once per frame
	void Update () {
            updatefunction();
	}

    /// <summary>
    /// True means "still locked" for that collector; updatefunction only ever sets these to false,
    /// so once unlocked they stay unlocked.
    /// </summary>
    public bool bigobstacle = true;
    public bool enemybigobstacle =true;
    public bool enemybigobstacle1 = true;
    public bool enemybigobstacle2 = true;
    public bool enemybigobstacle3 = true;


    void updatefunction()
    {
       // Player unlocks at 300, enemies at 150: an enemy at 140 that scores 10 elsewhere reaches
       // 150 and can collect from the next frame on.
       if(ScoreManager._instance.scorecount >= 300)
        {
            bigobstacle = false;
        }
        if(ScoreManager._instance.enemyscorecount >= 150)
        {
            enemybigobstacle = false;
        }
        if (ScoreManager._instance.enemyscorecount1 >= 150)
        {
            enemybigobstacle1 = false;
        }
        if (ScoreManager._instance.enemyscorecount2 >= 150)
        {
            enemybigobstacle2 = false;
        }
            if (ScoreManager._instance.enemyscorecount3 >= 150)
        {
            enemybigobstacle3 = false;
        }
    }
	private bool rotate = true;
	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag == "player1" && bigobstacle == false)
        {
            Handheld.Vibrate();
            StartCoroutine(Destroyobject(gameObject));
			// Loads the "30score" prefab from Resources and places it at local (0, 145) under the
			// canvas, keeping the prefab's own z.
			GameObject scorePopup = Instantiate(Resources.Load("30score")) as GameObject;
			scorePopup.transform.SetParent (canvas_.transform);
			Vector3 popupPosition = scorePopup.transform.localPosition;
			popupPosition.x = 0;
			popupPosition.y = 145;
			scorePopup.transform.localPosition = popupPosition;
            ScoreManager._instance.Score( 30 );
            rotate = false;
            // Parenting to the collector makes this object move with it during the two seconds
            // before it is destroyed.
            transform.parent = other.transform;
                
            
            // Disabling the collider stops further trigger calls, so one obstacle pays out only
            // once.
            gameObject.GetComponent<Collider>().enabled = false;
        }
        if (other.gameObject.tag == "Enemy" && enemybigobstacle == false)
        {
            StartCoroutine(Destroyobject(gameObject));
            ScoreManager._instance.enemyscore(10);
            rotate = false;
            transform.parent = other.transform;
            gameObject.GetComponent<Collider>().enabled = false;

        }
        if (other.gameObject.tag == "Enemy1" && enemybigobstacle1 == false)
        {
            StartCoroutine(Destroyobject(gameObject));
            ScoreManager._instance.enemyscore1(10);
            rotate = false;
            transform.parent = other.transform;
            gameObject.GetComponent<Collider>().enabled = false;

        }
        if (other.gameObject.tag == "Enemy2" && enemybigobstacle2 == false)
        {
            StartCoroutine(Destroyobject(gameObject));
            ScoreManager._instance.enemyscore2(10);
            rotate = false;
            transform.parent = other.transform;
            gameObject.GetComponent<Collider>().enabled = false;

        }
        if (other.gameObject.tag == "Enemy3" && enemybigobstacle3 == false)
        {
            StartCoroutine(Destroyobject(gameObject));
            ScoreManager._instance.enemyscore3(10);
            rotate = false;
            transform.parent = other.transform;
            gameObject.GetComponent<Collider>().enabled = false;

        }

    }
    /// <summary>
    /// Waits two seconds of scaled game time before destroying the passed object.
    /// </summary>
    IEnumerator Destroyobject(GameObject objects)
    {

        yield return new WaitForSeconds(2f);
        Destroy(objects);

        audio.Play();


	}
}
