/*
 * Turns an obstacle into a pickup only after a score threshold is reached. Each frame it reads the
 * shared ScoreManager instance and clears a lock flag for the player or for one of four enemy
 * tags. On trigger contact, an unlocked collector earns points, becomes the obstacle's parent, and
 * the obstacle's collider is switched off. The lock flags only ever go from true to false, so a
 * collector stays unlocked once its count has crossed the threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class MediamObstacle : MonoBehaviour {

	public static MediamObstacle _instance;
	GameObject canvas_;
	Vector3 spawnPosition;
	public Text scoretext;
	static int scorecount;
	private bool rotate = true;
	public bool mediakobstacle = true;
	public bool enemymediakobstacle = true;
	public bool enemymediakobstacle1 = true;
	public bool enemymediakobstacle2 = true;
	public bool enemymediakobstacle3 = true;
	// Use this for initialization
	void Start () {
		canvas_ = GameObject.FindGameObjectWithTag ("canvas");
		// The first instance whose Start runs claims the static reference; later instances leave
		// it unchanged.
		if (_instance == null)
		{
			_instance = this;
		}
		spawnPosition = transform.position;

	}
	
	// Update is called once per frame
	void Update () {
		updatefunction ();
	}

	void updatefunction(){

		// The player unlocks at exactly 50: at 49 the flag stays true and contact scores nothing.
		// Each enemy counter unlocks at 20.
		if (ScoreManager._instance.scorecount >= 50) {
			mediakobstacle = false;
		}

		if (ScoreManager._instance.enemyscorecount >= 20) {
			enemymediakobstacle = false;
		}
		
		if (ScoreManager._instance.enemyscorecount1 >= 20) {
			enemymediakobstacle1 = false;
		}
		
		if (ScoreManager._instance.enemyscorecount2 >= 20) {
			enemymediakobstacle2 = false;
		}
		
		if (ScoreManager._instance.enemyscorecount3 >= 20) {
			enemymediakobstacle3 = false;
		}
		
		if (!rotate) {
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "player1") {
			if (!mediakobstacle){
			
				Handheld.Vibrate ();
				GameObject scorePopup = Instantiate (Resources.Load ("20score"))as GameObject;
				scorePopup.transform.SetParent (canvas_.transform);
				// Places the popup at canvas-local x 0, y 145, keeping its existing z.
				Vector3 popupPosition = scorePopup.transform.localPosition;
				popupPosition.x = 0;
				popupPosition.y = 145;
				scorePopup.transform.localPosition = popupPosition;
				ScoreManager._instance.Score (20);
				rotate = false;
				// Parenting makes the obstacle follow the collector, and disabling the collider
				// stops any later trigger from scoring it again.
				transform.parent = other.transform;
				gameObject.GetComponent<Collider>().enabled = false;
			}
		}

		if (other.gameObject.tag == "Enemy") {
			if (!enemymediakobstacle){

				ScoreManager._instance.enemyscore (10);
				rotate = false;
				transform.parent = other.transform;
				gameObject.GetComponent<Collider>().enabled = false;
			}
		}

		if (other.gameObject.tag == "Enemy1") {
			if (!enemymediakobstacle1){

				ScoreManager._instance.enemyscore1 (10);
				rotate = false;
				transform.parent = other.transform;
				gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		if (other.gameObject.tag == "Enemy2") {
			if (!enemymediakobstacle2){
				
				ScoreManager._instance.enemyscore2 (10);
				rotate = false;
				transform.parent = other.transform;
				gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		if (other.gameObject.tag == "Enemy3") {
			if (!enemymediakobstacle3){
				
				ScoreManager._instance.enemyscore3 (10);
				rotate = false;
				transform.parent = other.transform;
				gameObject.GetComponent<Collider>().enabled = false;
			}
		}
		
	}
	
}
