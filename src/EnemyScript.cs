/*
 * Makes the object wander: each frame it slides toward Target, and every newtarget seconds it
 * picks a new random point within 100 units on x and z, at its current height.
 */
using UnityEngine;
using UnityEngine.AI;
public class EnemyScript : MonoBehaviour {

	public float timer;
	public float newtarget;
	public float speed;
	public NavMeshAgent nav;
	public Vector3 Target;
	// Use this for initialization
	void Start () {
		nav = GetComponent<NavMeshAgent>();	
	}
	
	// Update is called once per frame
	void Update () {
		updatesfunction();
	}
	void updatesfunction()
	{
		// Steps 0.15 units per frame and stops on Target without overshooting, so the pace follows
		// the frame rate.
		transform.position= Vector3.MoveTowards(transform.position,Target,0.15f);
		timer+=Time.deltaTime;

		if(timer>=newtarget)
		{
			newtargets();
			timer=0.0f;
		}

	}
	public void newtargets()
	{
		float x=gameObject.transform.position.x;
		float z=gameObject.transform.position.z;

		// With x at 20, the new x falls between -80 and 120.
		float randomx=Random.Range(x-100,x+100);
		float randomz=Random.Range(z-100,z+100);


		Target=new Vector3(randomx,gameObject.transform.position.y,randomz);


				
	}
}
