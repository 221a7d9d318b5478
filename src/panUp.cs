using UnityEngine;

/// <summary>
/// Pans the object upward at a steady rate once GameManagerScript sets beginPanningFlag.
/// </summary>
public class panUp : MonoBehaviour
{
    /// <summary>
    /// Static so the boss fight can start the pan without a reference; Start clears it each time
    /// the level starts.
    /// </summary>
    public static bool beginPanningFlag;

    void Start()
    {
        beginPanningFlag = false;
    }

    void Update()
    {
        // One unit per second, independent of frame rate.
        if (beginPanningFlag == true)
        {
            transform.position = transform.position + Vector3.up * Time.deltaTime;
        }
    }
}
