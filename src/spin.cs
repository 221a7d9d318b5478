using UnityEngine;

/// <summary> 
/// Class<c>Spin</c>Spins the object around its up axis.  
/// </summary> 
public class spin : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // 150 degrees per second about the local up axis.
        transform.Rotate(Vector3.up * Time.deltaTime * 150.0f);
    }
}
