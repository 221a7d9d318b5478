/*
 * Moves the player while the left mouse button is held: the player walks toward the point that a
 * physics ray from the cursor hits. On release the player stops and its rotation resets. The level
 * manager's LevelMoving flag then chooses between a half-speed walk animation and idle.
 */
using UnityEngine;

public class EarWax : MonoBehaviour
{
    GameObject thePlayer;
	// Use this for initialization
	void Start ()
    {
        thePlayer = GameObject.FindGameObjectWithTag("Player");
    }

    void Awake()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        MovementLeftMouseButton();
	}

    public void MovementLeftMouseButton()
    {
        if (Input.GetMouseButton(0))
        {
            thePlayer.GetComponent<Animatable>().AnimChangeTo(1);
            thePlayer.GetComponent<Animatable>().anim.speed = 1;
            RaycastHit hit;
            Ray ray = new Ray(Camera.main.ScreenToWorldPoint(Input.mousePosition), Camera.main.transform.TransformDirection(Vector3.forward) * 100);

            if(Physics.Raycast(ray, out hit))
            {
                // A hit within 1.15 units of the player starts no move this frame.
                if (Vector3.Distance(thePlayer.transform.position, hit.point) >= 1.15f)
                {
                    thePlayer.GetComponent<Animatable>().AnimChangeTo(1);
                    thePlayer.GetComponent<Moveable>().MoveToUsingVelocity(hit.point, 10f);
                }
            }
            
        }
        else
        {
            // The level manager is looked up by tag on every frame that the button is up.
            if (GameObject.FindGameObjectWithTag("LevelManagerTag").GetComponent<Level1ManagerScript>().LevelMoving == true)
            {
                thePlayer.GetComponent<Animatable>().AnimChangeTo(1);
                thePlayer.GetComponent<Animatable>().anim.speed = .5f;
            }
            else
            {
                thePlayer.GetComponent<Animatable>().AnimChangeTo(0);
                thePlayer.GetComponent<Animatable>().anim.speed = 1;
            }

            thePlayer.GetComponent<Moveable>().HaltVelocity();
            thePlayer.transform.rotation = Quaternion.Euler(Vector3.zero);

        }
    }
}
