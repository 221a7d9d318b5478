using UnityEngine;
using UnityEngine.UI;

public class bulletAI : MonoBehaviour
{
    
	// Use this for initialization
	void Start ()
    {
        // Unparenting first keeps the spear from moving along with whatever launched it.
        gameObject.transform.parent = null;
        // Adds to the existing velocity along the spear's own facing.
        GetComponent<Rigidbody>().velocity += transform.forward * 15f;
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }
}
