using UnityEngine;

public class cam : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // A blend factor of 0.02 times deltaTime makes this drift very slowly toward (0, -5, -10).
        this.transform.position = Vector3.Lerp(this.transform.position, new Vector3(0, -5, -10), .02f * Time.deltaTime);
    }
}
