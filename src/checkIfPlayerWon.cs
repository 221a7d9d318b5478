using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds three scene references but does nothing with them at runtime.
/// </summary>
public class checkIfPlayerWon : MonoBehaviour
{

    public GameObject nothingText;
    public GameObject somethingText;
    public GameObject snessy;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
