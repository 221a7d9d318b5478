/*
 * When the player touches this object, the player switches into aiming. The player's skinned mesh
 * is hidden, the aimer is shown and PlayerState becomes Aiming, then this object deactivates
 * itself so the switch happens once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateAimMode : MonoBehaviour
{
    public GameObject aimer;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnCollisionEnter(Collision collision)
    {
        

        if (collision.gameObject.tag == "Player") {
			GameObject.FindGameObjectWithTag("playerMeshRender").GetComponent<SkinnedMeshRenderer> ().enabled =
			false;
            aimer.SetActive(true);
            collision.gameObject.GetComponent<PlayerState>().cps = PlayerState.CurrentPlayerState.Aiming;
            this.gameObject.SetActive(false);
		}
		
	}
}
