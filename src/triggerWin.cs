using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> 
/// Class <c>triggerWin</c> Wins/loads a new level. 
/// </summary> 
public class triggerWin : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player load the level; needs a trigger collider.
        if (other.gameObject.tag == "Player")
        {
            SceneManager.LoadScene("Level10");
        }
    }
}
