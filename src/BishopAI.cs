/*
 * Moves the piece in random diagonal hops. Each target is chosen once, then eased toward over
 * several frames, after which the piece goes back to Spinning and rolls again. The piece is
 * destroyed once its z falls below -8.
 */
using UnityEngine;

public class BishopAI : MonoBehaviour
{
    private enum RookState
    {
        Spinning,
        Moving
    };
    Vector3 startPosition;
    Vector3 positionAfterMove;
    bool endPosFlagSet;

    RookState rs;

    Rigidbody rb;

    int MoveCounter;
    public static int BishopSpeedRollCap;
    bool verticalHorizontalSwitch;



    void Start()
    {
        rb = GetComponent<Rigidbody>();
        endPosFlagSet = false;
        MoveCounter = 0;
        rs = RookState.Spinning;
        verticalHorizontalSwitch = true;
        BishopSpeedRollCap = 100;
    }

    // Update is called once per frame
    void Update()

    {
        // Int Range excludes its upper bound, so with the cap of 100 this rolls 1 to 99, and a hop
        // starts on about one frame in 99.
        int ran = UnityEngine.Random.Range(1, BishopSpeedRollCap);
        if (rs == RookState.Spinning && ran == 50)
        {
            rs = RookState.Moving;
            MoveCounter++;
        }
        if (rs == RookState.Moving)
        {
            MoveToPosition();
        }

        if (this.transform.position.z < -8)
        {
            Destroy(this.gameObject);
        }
    }

    void MoveToPosition()
    {
        startPosition = this.transform.position;
        // MoveCounter is raised before this runs, so only counts 1 to 4 choose a target; later
        // hops reuse the old target, which the piece already sits on.
        if (endPosFlagSet == false && MoveCounter < 5)
        {
            this.GetComponent<AudioSource>().Play();

            int outOfBoundsMoveIndex = UnityEngine.Random.Range(1, 8);

            int leftOrRight = UnityEngine.Random.Range(1, 3);
            int positiveOrNegative = UnityEngine.Random.Range(1, 3);
            int placeToMoveX = 8;
            int placeToMoveZ = 8;
            int breakout = 10;

            // Offsets start at 8, and each pass lowers the index before using it. Index 4 with
            // leftOrRight 2 and positiveOrNegative 2 gives (6, 6), which fits from (0, 0). A
            // negative index flips the direction, and breakout caps the search at ten passes.
            while (this.transform.position.x + placeToMoveX > 7
                || this.transform.position.x + placeToMoveX < -7
                || this.transform.position.z + placeToMoveZ > 7)
            {
                breakout--;
                outOfBoundsMoveIndex--;
                if (leftOrRight == 1)
                {
                    placeToMoveX = -2 * outOfBoundsMoveIndex;
                    if (positiveOrNegative == 1)
                    {
                        placeToMoveZ = -2 * outOfBoundsMoveIndex;
                    }
                    else if (positiveOrNegative == 2)
                    {
                        placeToMoveZ = 2 * outOfBoundsMoveIndex;
                    }
                }
                else if (leftOrRight == 2)
                {
                    placeToMoveX = 2 * outOfBoundsMoveIndex;
                    if (positiveOrNegative == 1)
                    {
                        placeToMoveZ = -2 * outOfBoundsMoveIndex;
                    }
                    else if (positiveOrNegative == 2)
                    {
                        placeToMoveZ = 2 * outOfBoundsMoveIndex;
                    }
                }
                if (breakout == 0)
                {
                    break;
                }
            }
            
            positionAfterMove = new Vector3(this.transform.position.x + placeToMoveX, 
                this.transform.position.y,
                this.transform.position.z + placeToMoveZ);
            endPosFlagSet = true;
            verticalHorizontalSwitch = true;
        }

        // The start is reset to the current position each frame, so each frame covers 5 *
        // deltaTime of the remaining distance, about 8% at 60 frames per second.
        this.transform.position = Vector3.Lerp(startPosition, positionAfterMove, 5f * Time.deltaTime);

        if (this.transform.position == positionAfterMove)
        {
            endPosFlagSet = false;
            rs = RookState.Spinning;
        }
    }
}
