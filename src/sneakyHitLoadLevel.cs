using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary> 
/// Class<c>sneakyHitLoadLevel</c>Script that loads the next level, but only if it was hit with a spear. 
/// </summary> 
public class sneakyHitLoadLevel : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        // Only collisions with an object tagged ThrownSpear load the level.
        if (collision.gameObject.tag == "ThrownSpear")
        {
            SceneManager.LoadScene("Level8");
        }
    }
}
