/*
 * Scene change handlers: load a level by build index, or show a Heyzap interstitial if one is
 * ready and then load "Main_Menu".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class LevelLoad : MonoBehaviour{
public LevelLoad(){
                    }
		public void LoadLevel(int buildIndex){
				Application.LoadLevel (buildIndex);}
		public void Quit(){
                if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Show();
                }
                SceneManager.LoadScene("Main_Menu");
		}
}
