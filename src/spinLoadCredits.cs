using UnityEngine;

/// <summary> 
/// Class<c>Spin</c>Spins credits object.  
/// </summary> 
public class spinLoadCredits : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        // 150 degrees per second about the local up axis.
        transform.Rotate(Vector3.up * Time.deltaTime * 150.0f);
    }
}
