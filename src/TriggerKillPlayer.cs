/*
 * When a Player-tagged collider enters this trigger, it plays the kill sound, gives deadPlayer the
 * player's scale, hides the player and loads Level11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> 
/// Kills the player GameObject. 
/// </summary> 
public class TriggerKillPlayer : MonoBehaviour
{
    public GameObject deadPlayer;




    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            print("you dead");

            GameObject.FindGameObjectWithTag("KillPlayerSoundTag").GetComponent<AudioSource>().Play();

            // Only the scale is copied, so deadPlayer keeps its own position and rotation.
            deadPlayer.transform.localScale = other.transform.localScale;

            other.gameObject.SetActive(false);

            SceneManager.LoadScene("Level11");


        }
    }
}
