using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour {

	/// <summary>
	/// This flag is static and shared by every instance, so Start resets it for each new level.
	/// </summary>
	public static bool islevelfailed;

	// Publicly accessible variables around which the logic of this script operates
	public float time=470;
	public Text timerLabel;
	public GameObject levelfailedtext;

	// Internal variables of the script
	int minutes;
	int seconds;
	int secondsLeft;

	// Use this for initialization
	void Start () {
		islevelfailed = false;

	}
	
	// Update is called once per frame, we do our logic for time here
	void Update () {

		// Do time calculation part only if the level is not failed
		if (!islevelfailed) {
			// Calculate Mins and Secs after subtracting delta time from the total time
			time -= Time.deltaTime;
			// These use secondsLeft from the previous frame, so the label lags one frame behind the
			// countdown.
			minutes = secondsLeft / 60;
			seconds = secondsLeft % 60;
		}

		// Logic to write the players time left, Does not write time if it is below zero
		if (secondsLeft >= 0&&!islevelfailed) {
			// The cast truncates toward zero, so secondsLeft only goes negative once time reaches -1 or
			// below, which is about a second after zero.
			secondsLeft = (int) time;
			timerLabel.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
		}

		// Player time up, show the level failled game object and stop the game
		if (secondsLeft < 0 && !islevelfailed) {
			islevelfailed = true;
			levelfailedtext.SetActive (true);
			AudioListener.pause = true;
		}

	}

}
