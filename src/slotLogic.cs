using UnityEngine;

/// <summary> 
/// Class<c>slotLogic</c> Script that allows the player to 'click' C4 slots to add a counter/token to them. 
/// </summary> 
public class slotLogic : MonoBehaviour
{
    public GameObject playerToken;

    GameObject c44Board;

    int count;

    void Start()
    {
        count = 0;

        c44Board = GameObject.FindGameObjectWithTag("c44Appa");
    }

    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        // Allows six tokens per slot, using children named "<slot>-0" to "<slot>-5"; the player is
        // matched by name, not tag.
        if (count < 6 && collision.gameObject.name == "Player")
        {
            Instantiate(playerToken, GameObject.Find("Connect4Apparatus/" + gameObject.name + "/" + gameObject.name + "-" + count).transform);
            count++;
        }
    }
}
