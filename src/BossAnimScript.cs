/*
 * Drives the boss from two static values in GameManagerScript. While theFireRises is set the boss
 * eases toward a fixed point, and each frame bossAnimation is copied into the animator's
 * bossPhaseAnimation parameter.
 */
using UnityEngine;

public class BossAnimScript : MonoBehaviour
{
    public Animator anim;
    Vector3 positionAfterMove;

    // Use this for initialization
    void Start()
    {
        positionAfterMove = new Vector3(1, -4f, 6.4f);
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManagerScript.theFireRises == true)
        {
            // Lerping from the current position covers deltaTime of the remaining gap each frame,
            // about 1/60 at 60 frames per second, so the boss slows as it nears (1, -4, 6.4).
            this.transform.position = Vector3.Lerp(this.transform.position, positionAfterMove, (1 * Time.deltaTime));
               
        }


        // Only values 0 to 6 are copied; any other value leaves the parameter at its last setting.
        if (GameManagerScript.bossAnimation == 0)
        {
            anim.SetInteger("bossPhaseAnimation", 0);
        }
        if (GameManagerScript.bossAnimation == 1)
        {
            anim.SetInteger("bossPhaseAnimation", 1);
        }
        if (GameManagerScript.bossAnimation == 2)
        {
            anim.SetInteger("bossPhaseAnimation", 2);
        }
        if (GameManagerScript.bossAnimation == 3)
        {
            anim.SetInteger("bossPhaseAnimation", 3);
        }
        if (GameManagerScript.bossAnimation == 4)
        {
            anim.SetInteger("bossPhaseAnimation", 4);
        }
        if (GameManagerScript.bossAnimation == 5)
        {
            anim.SetInteger("bossPhaseAnimation", 5);
        }
        if (GameManagerScript.bossAnimation == 6)
        {
            anim.SetInteger("bossPhaseAnimation", 6);
        }
    }
}
