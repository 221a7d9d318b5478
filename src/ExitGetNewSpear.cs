/*
 * Once fired is set and the player is more than 5 units away, the spear is shown again and an
 * active copy of newAimCam spawns at this object's pose. Clearing fired makes this happen once per
 * firing.
 */
using UnityEngine;

public class ExitGetNewSpear : MonoBehaviour {

	public bool fired;
	private GameObject player;
	private float dist;
	public GameObject sameSpear;
	public GameObject newAimCam;
	// Use this for initialization
	void Start () {
		fired = false;
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
		dist = Vector3.Distance(player.transform.position, this.gameObject.transform.position);

		if(fired == true && dist > 5f) {
			sameSpear.SetActive(true);
			Instantiate (newAimCam, this.gameObject.transform.position, this.gameObject.transform.rotation).SetActive(true);
			newAimCam.SetActive(false);
		fired = false;
		}
	}
}
