using UnityEngine;

/// <summary> 
/// Class<c>slowRot</c> Rotates GameObject. 
/// </summary> 
public class slowRot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per second about local z, independent of frame rate.
        gameObject.transform.Rotate(Vector3.forward, 5f * Time.deltaTime);

    }
}
