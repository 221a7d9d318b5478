using UnityEngine;

/// <summary>
/// Passes the player's animation state into the Animator's integer "animState", as BossAnimScript
/// does for the boss.
/// </summary>
public class Animatable : MonoBehaviour
{
    public Animator anim;

    public void AnimChangeTo(int animState)
    {
        anim.SetInteger("animState", animState);
    }
}
