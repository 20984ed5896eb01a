/*
 * Off hides the assigned Panel object.
 */
using UnityEngine;

public class Ok : MonoBehaviour {
    public GameObject buy1,buy2,buy3;
    public GameObject Panel;
	public void Off()
    {
        Panel.SetActive(false);
    }
}
