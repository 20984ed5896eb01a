/*
 * Picks four random enemy names from a fixed list, shows them, and saves them to PlayerPrefs as
 * name1 to name4 for the results screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class RandomAssignname : MonoBehaviour {
	// Use this for initialization
	public Text Enemyname1;
	public Text Enemyname2;
	public Text Enemyname3;
	public Text Enemyname4;

    // Array containing possible names
    private string[] names = { "Peter", "Ron", "Satchmo", "Diana", "Smith", "David", "Stephen", "Chriss", "Jack", "Lauren", "Christopher", "Mark", "Broad", "Zephyr", "Marlow", "Hustler", "boucher" };

    void Start()
    {
		// The integer Random.Range excludes its upper bound, so indices run from 0 to 16. Each
		// pick is independent, so two enemies can share a name.
		Enemyname1.text=names[Random.Range(0, names.Length)];
		Enemyname2.text=names[Random.Range(0, names.Length)];
		Enemyname3.text=names[Random.Range(0, names.Length)];
        Enemyname4.text=names[Random.Range(0, names.Length)];

        // Names are saved from the label text after assignment, so the stored names match what is
        // shown.
        PlayerPrefs.SetString("name1",Enemyname1.text);
        PlayerPrefs.SetString("name2", Enemyname2.text);
        PlayerPrefs.SetString("name3", Enemyname3.text);
        PlayerPrefs.SetString("name4", Enemyname4.text);


    }

    // Function to generate an return a random name
    public string GetRandomName()
    {
        // Makes the same kind of pick as Start without touching the labels or PlayerPrefs.
        return names[Random.Range(0, names.Length)];
    }
}
