/*
 * Manages a start panel that asks for consent. A saved LoadPanel of 1 skips the panel and 2 shows
 * it again, while Yes and NO save the choice and show mainscript.
 */
using UnityEngine;

public class PanelScript : MonoBehaviour {
	
	public GameObject mainscript;
	public GameObject startPanel;
    private bool isGdprConsentGiven;

    // Use this for initialization
    void Start () {


        // An unset LoadPanel reads as 0, which changes neither object and leaves the scene's
        // initial active states.
        if (PlayerPrefs.GetInt("LoadPanel") == 1)
        {
            mainscript.SetActive(true);
            startPanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LoadPanel") == 2)
        {
            startPanel.SetActive(true);
        }
    }
    public void Yes()
    {
        mainscript.SetActive(true);
        startPanel.SetActive(false);
        // This flag lives only in this instance; only LoadPanel is saved.
        isGdprConsentGiven = true;
        PlayerPrefs.SetInt("LoadPanel", 1);
      
    }

    public void NO()
    {
        mainscript.SetActive(true);
        startPanel.SetActive(false);
        isGdprConsentGiven = false;
        PlayerPrefs.SetInt("LoadPanel", 2);
        
    }
}
