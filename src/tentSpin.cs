using UnityEngine;

/// <summary> 
/// Used for enemy spears; tent like objects used to standardize projectiles.
/// </summary> 
public class tentSpin : MonoBehaviour
{

    /// <summary>
    /// Shared by every instance; each instance's Start sets it back to 15.
    /// </summary>
    public static float tentSpeed;
    // Start is called before the first frame update
    void Start()
    {
        tentSpeed = 15f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * tentSpeed);
    }
}
