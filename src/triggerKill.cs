using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> 
/// Class <c>triggerKill</c> Script that kills the player object. 
/// </summary> 
public class triggerKill : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only colliders tagged Player load the level; needs a trigger collider.
        if (other.gameObject.tag == "Player")
        {
            SceneManager.LoadScene("Level9");
        }
    }
}
