/*
 * A simpler mouse movement. While the left button is held the player plays animation 1 and moves
 * toward whatever the cursor's ray hits, with no minimum distance; on release it switches to
 * animation 0 and its velocity is halted.
 */
using UnityEngine;

public class EarWaxMenuLevel : MonoBehaviour
{
    GameObject thePlayer;
    // Use this for initialization
    void Start()
    {
        thePlayer = GameObject.FindGameObjectWithTag("Player");
    }

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        MovementLeftMouseButton();
    }

    public void MovementLeftMouseButton()
    {
        // click to target
        if (Input.GetMouseButton(0))
        {
            thePlayer.GetComponent<Animatable>().AnimChangeTo(1);
            thePlayer.GetComponent<Animatable>().anim.speed = 1;
            RaycastHit hit;
            Ray ray = new Ray(Camera.main.ScreenToWorldPoint(Input.mousePosition), Camera.main.transform.TransformDirection(Vector3.forward) * 100);

            // A ray that hits nothing gives no move that frame, while the walk animation still
            // plays.
            if (Physics.Raycast(ray, out hit))
            {
                thePlayer.GetComponent<Moveable>().MoveToUsingVelocity(hit.point, 10f);
            }

        }
        else
        {
            thePlayer.GetComponent<Animatable>().AnimChangeTo(0);
            thePlayer.GetComponent<Animatable>().anim.speed = 1;
            thePlayer.GetComponent<Moveable>().HaltVelocity();
        }
    }
}
