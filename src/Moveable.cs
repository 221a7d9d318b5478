using UnityEngine;

/// <summary>
/// Walks the object toward a target through its Rigidbody's velocity, facing the target about the
/// vertical, until halted.
/// </summary>
public class Moveable : MonoBehaviour
{
    public void MoveToUsingVelocity(Vector3 target, float speed)
    {
        // The target is taken at the object's own height, so it walks and turns on the level.
        Vector3 levelTarget = new Vector3(target.x, transform.position.y, target.z);
        GetComponent<Rigidbody>().velocity = (levelTarget - transform.position).normalized * speed;
        transform.LookAt(levelTarget);
    }

    public void HaltVelocity()
    {
        GetComponent<Rigidbody>().velocity = Vector3.zero;
    }
}
