using UnityEngine;

/// <summary>
/// Waits until a random roll hits 1, then steps one square (2 units) toward -z, eased as BishopAI
/// eases its hops.
/// </summary>
public class PawnAI_Try2 : MonoBehaviour
{
    private enum PawnState
    {
        Waiting,
        Moving
    };
    Vector3 startPosition;
    Vector3 positionAfterMove;
    bool endPosFlagSet;

    PawnState ps;

    /// <summary>
    /// Static, so every pawn shares it; GameManagerScript lowers it as the waves get harder and no
    /// pawn resets it.
    /// </summary>
    public static int pawnSpeedRollCap = 100;

    void Start()
    {
        endPosFlagSet = false;
        ps = PawnState.Waiting;
    }

    void Update()
    {
        // Range with int bounds excludes the upper value, so a lower cap makes a 1 more likely.
        int ran = UnityEngine.Random.Range(1, pawnSpeedRollCap);
        if (ps == PawnState.Waiting && ran == 1)
        {
            ps = PawnState.Moving;
        }
        if (ps == PawnState.Moving)
        {
            MoveToPosition();
        }

        // Pieces pushed past z = -8 are removed from play.
        if (this.transform.position.z < -8)
        {
            Destroy(this.gameObject);
        }
    }

    void MoveToPosition()
    {
        startPosition = this.transform.position;
        if (endPosFlagSet == false)
        {
            positionAfterMove = new Vector3(startPosition.x, startPosition.y, startPosition.z - 2);
            endPosFlagSet = true;
        }

        this.transform.position = Vector3.Lerp(startPosition, positionAfterMove, 5f * Time.deltaTime);

        if (this.transform.position == positionAfterMove)
        {
            endPosFlagSet = false;
            ps = PawnState.Waiting;
        }
    }
}
