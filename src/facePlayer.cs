using UnityEngine;

public class facePlayer : MonoBehaviour
{
    GameObject thePlayer;
    // Use this for initialization
    void Start()
    {
        thePlayer = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so the object keeps turning to face the player as it moves.
        this.gameObject.transform.LookAt(thePlayer.transform);
    }
}
