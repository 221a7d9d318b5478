/*
 * Keeps the camera at a fixed angle and offset from the player, finding the player by tag whenever
 * the stored reference is null.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour
{
    GameObject player;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }

        transform.rotation = Quaternion.Euler(new Vector3(30f, -45f, 0f));
        transform.position = new Vector3(player.transform.position.x + 18.5f, player.transform.position.y + 15.5f, player.transform.position.z - 2.5f);
    }
}
