using UnityEngine;

public class Raycast : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        RaycastHit hit;
        // Casts 1000 units along the object's local forward direction every frame.
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1000f))
        {
           
            // A hit tagged Buildibg is made mostly transparent (alpha 0.1); any other hit is set
            // to _Mode 3 and full alpha. A hit with no Renderer, such as a trigger or an invisible
            // wall, is left as it is.
            Renderer hitRenderer = hit.collider.gameObject.GetComponent<Renderer>();
            if (hitRenderer != null)
            {
                if (hit.collider.gameObject.tag=="Buildibg")
                {
                    // Reading material gives the hit object its own material instance.
                    hitRenderer.material.color = new Color(1f, 1f, 1f, 0.1f);
                    Debug.Log("HitBuilding");
                }
                else
                {
                    hitRenderer.material.SetFloat("_Mode", 3f);
                    hitRenderer.material.color = new Color(1f, 1f, 1f, 1f);
                }
            }
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);

           
            Debug.Log("Did Hit");
        }
        else
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * 1000, Color.white);
            Debug.Log("Did not Hit");
        }
	
	}
}
