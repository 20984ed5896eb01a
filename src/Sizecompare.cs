/*
 * Decides who loses when this trigger meets an enemy: it compares ScoreManager's player score with
 * that enemy's score. For the tags "Enemy" and "Enemy1" to "Enemy3", the higher score wins and the
 * parent object of the loser is deactivated; equal scores only log. If that parent is one of
 * ScoreManager's player or enemy objects, its Update switches it back on at its spawn point. For
 * example, a player score of 40 against an enemy at 30 deactivates the enemy's parent. Both
 * colliders must have a parent transform.
 */
using UnityEngine;

public class Sizecompare : MonoBehaviour {
     Vector3 pos;
	void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            // The player's score is always ScoreManager.scorecount, whatever object this component
            // sits on.
            if(ScoreManager._instance.scorecount > ScoreManager._instance.enemyscorecount)
            {
                other.transform.parent.gameObject.SetActive(false);
                
            }
            else if (ScoreManager._instance.scorecount == ScoreManager._instance.enemyscorecount)
            {
                Debug.Log("Sizeeequal");

            }
            else if (ScoreManager._instance.scorecount < ScoreManager._instance.enemyscorecount)
            {
                // A higher enemy score deactivates this object's own parent rather than the
                // other's.
                transform.parent.gameObject.SetActive(false);
                
            }
        }
        if (other.gameObject.tag == "Enemy1")
        {
            if (ScoreManager._instance.scorecount > ScoreManager._instance.enemyscorecount1)
            {
                other.transform.parent.gameObject.SetActive(false);

            }
            else if (ScoreManager._instance.scorecount == ScoreManager._instance.enemyscorecount1)
            {
                Debug.Log("Sizeeequal");

            }
            else if (ScoreManager._instance.scorecount < ScoreManager._instance.enemyscorecount1)
            {
                transform.parent.gameObject.SetActive(false);
            }
        }
        if (other.gameObject.tag == "Enemy2")
        {
            if (ScoreManager._instance.scorecount > ScoreManager._instance.enemyscorecount2)
            {
                other.transform.parent.gameObject.SetActive(false);
                
            }
            else if (ScoreManager._instance.scorecount == ScoreManager._instance.enemyscorecount2)
            {
                Debug.Log("Sizeeequal");

            }
            else if (ScoreManager._instance.scorecount < ScoreManager._instance.enemyscorecount2)
            {
                transform.parent.gameObject.SetActive(false);
            }
        }
        if (other.gameObject.tag == "Enemy3")
        {
            if (ScoreManager._instance.scorecount > ScoreManager._instance.enemyscorecount3)
            {
               other.transform.parent.gameObject.SetActive(false);
                
            }
            else if (ScoreManager._instance.scorecount == ScoreManager._instance.enemyscorecount3)
            {
                Debug.Log("Sizeeequal");

            }
            else if (ScoreManager._instance.scorecount < ScoreManager._instance.enemyscorecount3)
            {
                transform.parent.gameObject.SetActive(false);
                
            }
            
        }

    }

}
