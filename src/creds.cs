using UnityEngine;
using UnityEngine.SceneManagement;

public class creds : MonoBehaviour
{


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
        // Touching this object with the player loads the credits scene.
        if (collision.gameObject.tag == "Player")
        {
            SceneManager.LoadScene("credits");
        }
    }
}
