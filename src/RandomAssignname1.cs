/*
 * Shows four random enemy names and the saved player name, like RandomAssignname but without
 * saving the enemy names.
 */
using UnityEngine;
using UnityEngine.UI;
public class RandomAssignname1 : MonoBehaviour {
    public Text Enemyname1;
    public Text Enemyname2;
    public Text Enemyname3;
    public Text Enemyname4;
    public Text playername;

    // Array containing possible names
    private string[] names = { "Peter", "Ron", "Satchmo", "Diana", "Smith", "David", "Stephen", "Chriss", "Jack", "Lauren", "Christopher", "Mark", "Broad", "Zephyr", "Marlow", "Hustler", "boucher" };

    void Start()
    {
        // Each of the 17 names is picked independently, so names can repeat and need not match
        // name1 to name4.
        Enemyname1.text = names[Random.Range(0, names.Length)];
        Enemyname2.text = names[Random.Range(0, names.Length)];
        Enemyname3.text = names[Random.Range(0, names.Length)];
        Enemyname4.text = names[Random.Range(0, names.Length)];
        // This is empty if playername was never saved.
        playername.text = PlayerPrefs.GetString("playername");

    }

    // Function to generate an return a random name
    public string GetRandomName()
    {
        // Draws one more name and leaves the labels unchanged.
        return names[Random.Range(0, names.Length)];
    }
}
