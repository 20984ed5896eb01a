/*
 * Each frame it turns the arrow to face the current checkpoint target, taken at the arrow's own
 * height so it only turns around the vertical axis. The first set flag, checked from
 * Checkpoint1Status to Checkpoint9Status, wins, and those nine cycle through target1, target2 and
 * target3 in turn. If none is set, Slide1 to Slide3 in PlayerPrefs summing to 9 points it at
 * target4. Otherwise Checkpoint10Status, true by default, points it at target5. This class never
 * sets any flag itself.
 */
using UnityEngine;

public class Level1st_Arrow : MonoBehaviour {
    [HideInInspector]
	public GameObject target1;
    [HideInInspector]
    public GameObject target2;
    [HideInInspector]
    public GameObject target3;
    [HideInInspector]
    public GameObject target4;
    /// <summary>
    /// HideInInspector hides target1 to target4 and the first nine flags, so only target5 and
    /// Checkpoint10Status appear in the inspector.
    /// </summary>
    public GameObject target5;

    [HideInInspector]
    public bool Checkpoint1Status;
    [HideInInspector]
    public bool Checkpoint2Status;
    [HideInInspector]
    public bool Checkpoint3Status;
    [HideInInspector]
    public bool Checkpoint4Status;
    [HideInInspector]
    public bool Checkpoint5Status;
    [HideInInspector]
    public bool Checkpoint6Status;
    [HideInInspector]
    public bool Checkpoint7Status;
    [HideInInspector]
    public bool Checkpoint8Status;
    [HideInInspector]
    public bool Checkpoint9Status;
    /// <summary>
    /// Because this is true by default, the arrow faces target5 when no other flag is set and the
    /// slide sum is not 9.
    /// </summary>
    public bool Checkpoint10Status = true;

    // Use this for initialization
    void Start () {
	
	}

    /// <summary>
    /// The branch chosen must have its target assigned, because a null target throws on that frame.
    /// </summary>
    void Update()
    {
        if (Checkpoint1Status)
        {
            // Using the arrow's own y keeps LookAt level: a target at (10, 5, 0) seen from an
            // arrow at (0, 1, 0) gives a look point of (10, 1, 0).
            Vector3 loc1 = new Vector3(target1.transform.position.x, transform.position.y, target1.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint2Status)
        {
            Vector3 loc1 = new Vector3(target2.transform.position.x, transform.position.y, target2.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint3Status)
        {
            Vector3 loc1 = new Vector3(target3.transform.position.x, transform.position.y, target3.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint4Status)
        {
            // Checkpoints 4 and 7 reuse target1, 5 and 8 reuse target2, and 6 and 9 reuse target3.
            Vector3 loc1 = new Vector3(target1.transform.position.x, transform.position.y, target1.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint5Status)
        {
            Vector3 loc1 = new Vector3(target2.transform.position.x, transform.position.y, target2.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint6Status)
        {
            Vector3 loc1 = new Vector3(target3.transform.position.x, transform.position.y, target3.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint7Status)
        {
            Vector3 loc1 = new Vector3(target1.transform.position.x, transform.position.y, target1.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint8Status)
        {
            Vector3 loc1 = new Vector3(target2.transform.position.x, transform.position.y, target2.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint9Status)
        {
            Vector3 loc1 = new Vector3(target3.transform.position.x, transform.position.y, target3.transform.position.z);
            transform.LookAt(loc1);
        }

        else if(PlayerPrefs.GetInt("Slide1") + PlayerPrefs.GetInt("Slide2") + PlayerPrefs.GetInt("Slide3")  ==9)
        {
            Vector3 loc1 = new Vector3(target4.transform.position.x, transform.position.y, target4.transform.position.z);
            transform.LookAt(loc1);
        }

        else if (Checkpoint10Status)
        {
            Vector3 loc1 = new Vector3(target5.transform.position.x, transform.position.y, target5.transform.position.z);
            transform.LookAt(loc1);
        }
    }
}
