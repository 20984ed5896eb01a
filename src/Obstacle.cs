/*
 * Scores an obstacle on its first trigger contact, with no unlock condition. The player earns 10
 * points with a vibration and a "10score" popup, while each of four enemy tags adds 10 to its own
 * ScoreManager counter. In every branch the obstacle is parented to the collector, its collider is
 * disabled, its world position is reset to where it stood at Start, and its Curvy SplineController
 * is removed.
 */
using UnityEngine;
using UnityEngine.UI;
public class Obstacle : MonoBehaviour {

	GameObject canvas_;
	Vector3 spawnPosition;
	public Text scoretext;
	static int scorecount;
	public int enemycount;
	GameObject scoreimage;
	public bool rotate = true;
	// Use this for initialization
	void Start () {
		canvas_ = GameObject.FindGameObjectWithTag ("canvas");
		// Captured once here; every pickup branch returns the obstacle to this world position.
		spawnPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (!rotate) {
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// A collider carries one tag, so at most one of these branches runs per contact.
		if (other.gameObject.tag == "player1") {
			Handheld.Vibrate ();
			GameObject scorePopup = Instantiate (Resources.Load ("10score"))as GameObject;
			scorePopup.transform.SetParent (canvas_.transform);
			Vector3 popupPosition = scorePopup.transform.localPosition;
			popupPosition.x = 0;
			popupPosition.y = 145;
			scorePopup.transform.localPosition = popupPosition;
			ScoreManager._instance.Score (10);
			rotate = false;
			transform.parent = other.transform;
			// With the collider off, no further contact can score this obstacle again.
			gameObject.GetComponent<Collider>().enabled = false;
			// This is set after parenting, so the obstacle sits at its spawn point in world space
			// and from then on moves with the collector.
			transform.position = spawnPosition;
			// Removes the Curvy spline controller component; Unity applies the destroy at the end
			// of the current frame.
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}

		if (other.gameObject.tag == "Enemy") {
			ScoreManager._instance.enemyscore (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
		if (other.gameObject.tag == "Enemy1") {
			ScoreManager._instance.enemyscore1 (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		if (other.gameObject.tag == "Enemy2") {
			ScoreManager._instance.enemyscore2 (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
		if (other.gameObject.tag == "Enemy3") {
			ScoreManager._instance.enemyscore3 (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
	}
}
