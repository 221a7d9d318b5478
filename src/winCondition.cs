using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary> 
/// Loads next level when all five flick objects are inactive. 
/// </summary> 
public class winCondition : MonoBehaviour
{

    public GameObject flick1;
    public GameObject flick2;
    public GameObject flick3;

    public GameObject flick4;
    public GameObject flick5;

    void Start()
    {

    }

    void Update()
    {
        // Uses activeSelf, so a flick hidden only through an inactive parent still counts as
        // active.
        if (flick1.activeSelf == false && flick2.activeSelf == false && flick3.activeSelf == false && flick4.activeSelf == false && flick5.activeSelf == false)
        {

            SceneManager.LoadScene("Level9");
        }
    }
}
