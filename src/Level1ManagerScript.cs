using UnityEngine;

/// <summary>
/// Holds whether the level is scrolling; the level's scene sets LevelMoving and EarWax reads it.
/// </summary>
public class Level1ManagerScript : MonoBehaviour
{
    public bool LevelMoving;
}
