/*
 * Acts as a pickup obstacle that, once collected, is pinned every frame to the position of a
 * chosen target object. Update records which of four player objects is active. A player1 contact
 * uses those records to clear one of four stop flags, while each enemy tag clears its own stop
 * flag and adds 10 to its ScoreManager counter. Both paths also parent the obstacle, disable its
 * collider, reset it to its spawn position and remove its Curvy SplineController. After that,
 * updatefunction keeps overwriting its position with the matching target's.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Obstacle1 : MonoBehaviour {
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	GameObject canvas_;
	/// <summary>
	/// Each change flag is only ever set to true, so after several players have been active, more
	/// than one can be true at once.
	/// </summary>
	bool change1; bool change2; bool change3; bool change4;
	public GameObject targetchar;
	public GameObject targetchar5;
	public GameObject targetchar6;
	public GameObject targetchar7;
	public GameObject targetchar1;
	public GameObject targetchar2;
	public GameObject targetchar3;
	public GameObject targetchar4;

	private bool stop = true;
	private bool stop1 = true;
	private bool stop2 = true;
	private bool stop3 = true;
	private bool stop4 = true;
	private bool stop5 = true;
	private bool stop6 = true;
	private bool stop7 = true;
	private bool rotate = true;
	Vector3 spawnPosition;
	public Text scoretext;
	static int scorecount;
	public int enemycount;
	// Use this for initialization
	void Start () {
		canvas_ = GameObject.FindGameObjectWithTag ("canvas");
		spawnPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		updatefunction ();
	}

	void updatefunction(){

		// Only the first active player, checked in order 1 to 4, is recorded per frame. player1
		// must be assigned, and each later reference is read only while the earlier ones are
		// inactive.
		if (player1.activeInHierarchy) {
			
			change1= true;
		}
		else if (player2.activeInHierarchy) {
			change2= true;
		}
		else if (player3.activeInHierarchy) {
			change3= true;
		}
		else if (player4.activeInHierarchy) {
			change4= true;
		}

		// Several stop flags can be false at once; the last one in this order wins. For example,
		// with stop and stop2 both false, the obstacle ends the frame at targetchar2.
		if (!stop) {
			gameObject.transform.position = targetchar.transform.position;
		}

		
		if (!stop5) {
			gameObject.transform.position = targetchar5.transform.position;
		}

		if (!stop6) {
			gameObject.transform.position = targetchar6.transform.position;
		}
		if (!stop7) {
			gameObject.transform.position = targetchar7.transform.position;
		}
		if (!stop1) {
			gameObject.transform.position = targetchar1.transform.position;
		}
		
		if (!stop2) {
			gameObject.transform.position = targetchar2.transform.position;
		}
		if (!stop3) {
			gameObject.transform.position = targetchar3.transform.position;
		}
		if (!stop4) {
			gameObject.transform.position = targetchar4.transform.position;
		}

		if (!rotate) {
		}
	}


	IEnumerator stopmov()
	{
		yield return new WaitForSeconds(2);//stay 2 seconds
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "player1") {
			// If change1 and change3 are both true, change1 wins and stop is cleared. If no change
			// flag was ever set, no stop flag is cleared and the obstacle is not pinned to any
			// target.
			if (change1) {
				stop = false;
			} else if (change2) {
				stop5 = false;
			} else if (change3) {
				stop6 = false;
			} else if (change4) {
				stop7 = false;
			}

			StopCoroutine (stopmov ());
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
			gameObject.GetComponent<Collider>().enabled = false;
			// This reset lasts only until the next Update if a stop flag is false, because the
			// position is then overwritten with a target's.
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
		if (other.gameObject.tag == "Enemy") {
			stop1 = false;
			ScoreManager._instance.enemyscore (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
		if (other.gameObject.tag == "Enemy1") {
			stop2 = false;
			ScoreManager._instance.enemyscore1 (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		if (other.gameObject.tag == "Enemy2") {
			stop3 = false;
			ScoreManager._instance.enemyscore2 (10);
			rotate = false;
			transform.parent = other.transform;
			transform.position += new Vector3(0,10000,0);
			gameObject.GetComponent<Collider>().enabled = false;
			transform.position = spawnPosition;
			Destroy(gameObject.GetComponent<FluffyUnderware.Curvy.Controllers.SplineController> ());
		}
		
		if (other.gameObject.tag == "Enemy3") {
			stop4 = false;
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
