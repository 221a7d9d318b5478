using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary> 
/// Class<c>sneakyResetGOIfHitInAim</c>Script that reloads the level if the GO is hit by a spit sword. 
/// </summary> 
public class sneakyResetGOtHitHitinAim : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "swordSpit")
        {
            // Reloads the active scene by name, so it restarts whichever level it sits in.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
