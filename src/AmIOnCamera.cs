/*
 * Returns the object to its starting pose whenever the main camera stops seeing it, and shows its
 * candle flicker only while it sits at its starting height. Both checks repeat every two seconds,
 * starting two seconds after Start records that pose.
 */
using UnityEngine;

public class AmIOnCamera : MonoBehaviour
{

    Vector3 startingPosition;
    Quaternion startingRotation;
    public GameObject myCandleFlick;

    // Use this for initialization
    void Start()
    {
        startingPosition = this.gameObject.transform.position;
        startingRotation = this.gameObject.transform.rotation;
        InvokeRepeating("seeMeCheck", 2f, 2f);
        InvokeRepeating("candleLitCheck", 2f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    private void candleLitCheck()
    {
        // Heights are compared as whole units: a start y of 1.3 and a current y of 0.8 both round
        // to 1, so the flicker stays on.
        if (Mathf.Round(this.gameObject.transform.position.y) == Mathf.Round(startingPosition.y))
        {
            myCandleFlick.SetActive(true);
        }
        else
        {
            myCandleFlick.SetActive(false);
        }
    }

    private void seeMeCheck()
    {
        if (cameraSeesMe() == true)
        {
            Debug.Log("no jumping!");
        }
        else
        {
            this.gameObject.transform.position = startingPosition;
            this.gameObject.transform.rotation = startingRotation;
        }
    }

    private bool cameraSeesMe()
    {
        Vector3 screenPoint = Camera.main.WorldToViewportPoint(this.gameObject.transform.position);
        return screenPoint.z > 0 && screenPoint.x > 0 && screenPoint.x < 1 && screenPoint.y > 0 && screenPoint.y < 1;
    }
}
