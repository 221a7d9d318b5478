/*
 * Holds the run's starting stats on an object that is kept across scene loads. It sends the game
 * to the Home scene at start, and again three seconds after PlayerDied is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BlastyGunLoader : MonoBehaviour
{
    public string LeavingLocation;
    public string CurrentLocation;
    public int Day;
    public int BagSpace;
    public int Cash;
    public int Debt;
    public int Bank;
    public int Guns;
    public int Health;
    public bool didPlayerWin;
    private float t = 0;

    private bool playerDead = false;

    float TimeToRestart = 3f;
    float threshold = 3f;

    void Awake()
    {
        LeavingLocation = string.Empty;
        CurrentLocation = string.Empty;
        Day = 1;
        BagSpace = 100;
        Cash = 2000;
        Debt = 5500;
        Bank = 0;
        Guns = 0;
        Health = 100;

        // Without this the object, and its stats, would be destroyed when Start loads Home.
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start ()
    {
        playerDead = false;
        didPlayerWin = false;
        print("load menu");
        SceneManager.LoadScene("Home");
    }

    // Update is called once per frame
    void Update ()
    {
        if (playerDead == true)
        {
            t += Time.deltaTime;
        }

        // t only grows while playerDead is set, so the reload comes threshold seconds after the
        // call; clearing t and the flag makes it happen once.
        if (t >= threshold)
        {
            t = 0;
            playerDead = false;
            SceneManager.LoadScene("Home");
        }
    }

    public void PlayerDied()
    {
        playerDead = true;
    }
}
