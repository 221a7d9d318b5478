using UnityEngine;

/// <summary> 
/// Projectile that detaches from its parent, aims at the aiming target while the player aims or at the player otherwise,
/// and keeps being pushed forward.
/// </summary> 
public class spitSword : MonoBehaviour
{
    GameObject targetCurrentPosition;
    RaycastHit hitInfo;

    void Start()
    {
        // Detached first so the parent's later movement no longer carries it.
        gameObject.transform.parent = null;
        // Any exception here, such as a missing Player or PlayerState, is swallowed and leaves the
        // starting facing unchanged.
        try
        {
            if (GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerState>().cps == PlayerState.CurrentPlayerState.Aiming)
            {
                targetCurrentPosition = GameObject.FindGameObjectWithTag("aimingPlayer");
                transform.LookAt(targetCurrentPosition.transform.position);
            }
            else if (GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerState>().cps == PlayerState.CurrentPlayerState.Default)
            {
                targetCurrentPosition = GameObject.FindGameObjectWithTag("Player");
                transform.LookAt(targetCurrentPosition.transform.position);
            }
        }
        catch
        {

        }
    }

    void FixedUpdate()
    {
        // An impulse every physics step, so the push does not depend on the frame rate.
        GetComponent<Rigidbody>().AddForce(transform.forward * 0.5f, ForceMode.Impulse);
    }
}
