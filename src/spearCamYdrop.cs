using UnityEngine;

/// <summary> 
/// When a spear collides with anything or falls below the level, the player mesh is shown again and the spear is destroyed. 
/// </summary> 
public class spearCamYdrop : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        // A spear below a height of -1 counts as lost; the mesh lookup needs an object tagged
        // playerMeshRender.
        if (transform.position.y < -1)
        {
            GameObject.FindGameObjectWithTag("playerMeshRender").GetComponent<SkinnedMeshRenderer>().enabled = true;
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerState>().cps = PlayerState.CurrentPlayerState.Default;
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        GameObject.FindGameObjectWithTag("playerMeshRender").GetComponent<SkinnedMeshRenderer>().enabled = true;
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerState>().cps = PlayerState.CurrentPlayerState.Default;
        Destroy(gameObject);
    }
}
