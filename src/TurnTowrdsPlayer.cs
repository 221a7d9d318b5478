using UnityEngine;

/// <summary>
/// Whether the player is aiming; ActivateAimMode sets Aiming and spearCamYdrop sets Default again.
/// </summary>
public class PlayerState : MonoBehaviour
{
    public enum CurrentPlayerState { Default, Aiming }

    public CurrentPlayerState cps;

    void Start()
    {

    }

    void Update()
    {

    }
}

/// <summary> 
/// Class<c>TurnTowrdsPlayer</c> Rotates the object towards the player while the switch is on and the player is in the default state.  
/// </summary> 
public class TurnTowrdsPlayer : MonoBehaviour
{
    public bool turnTowardsSwitch;

    public GameObject thePlayer;


    void Start()
    {
        turnTowardsSwitch = true;
    }

    void Update()
    {
        if (turnTowardsSwitch && thePlayer.GetComponent<PlayerState>().cps == PlayerState.CurrentPlayerState.Default)
        {
            Vector3 v3PlayerPos = thePlayer.transform.position;
            Vector3 v3EnemyPos = transform.position;
            // Heights are zeroed so the object only turns about the vertical; equal horizontal
            // positions give a zero look vector.
            v3PlayerPos.y = 0;
            v3EnemyPos.y = 0;
            transform.rotation = Quaternion.LookRotation(v3PlayerPos - v3EnemyPos, Vector3.up);
        }
    }
}
