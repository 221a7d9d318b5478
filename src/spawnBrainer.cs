/*
 * Start resets the counters and schedules SpawnVirus once a second after a three-second delay.
 * Update rewrites the four TextMesh labels from the counters every frame and then checks the two
 * end conditions. The kill counts and cell health are public statics, so they can be reached
 * without a reference to this component, and each Start sets them back to their initial values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary> 
/// Spawns viruses at random spawn points, shows kill counts and cell health, and loads the next level when the cell dies or enough viruses are killed. 
/// </summary> 
public class spawnBrainer : MonoBehaviour
{
    public GameObject ebolaText;
    public GameObject fluText;
    public GameObject adenoText;
    public GameObject cellText;

    public GameObject spawn1;
    public GameObject spawn2;
    public GameObject spawn3;
    public GameObject spawn4;
    public GameObject spawn5;
    public GameObject spawn6;

    public GameObject ebolaPrefab;
    public GameObject fluPrefab;
    public GameObject adenoPrefab;

    public static int ebolaKills;
    public static int influenzaKills;
    public static int adenoKills;
    public static int cellHealth;

    private float nextActionTime = 1f;
    public float period = 0.1f;

    void Start()
    {
        cellHealth = 10;

        ebolaKills = 0;
        influenzaKills = 0;
        adenoKills = 0;


        // The method is looked up by this name string, so renaming SpawnVirus without changing the
        // string stops all spawning.
        InvokeRepeating("SpawnVirus", 3f, 1f);
    }

    void SpawnVirus()
    {
        // The integer Range excludes its upper bound, so spawnChoice runs from 0 to 5 and
        // virusChoice from 0 to 2; for example, spawnChoice 3 picks spawn4.
        int spawnChoice = UnityEngine.Random.Range(0, 6);
        int virusChoice = UnityEngine.Random.Range(0, 3);


        GameObject spawntoSpawn;
        switch (spawnChoice)
        {
            case 0:
                spawntoSpawn = spawn1;
                break;
            case 1:
                spawntoSpawn = spawn2;
                break;
            case 2:
                spawntoSpawn = spawn3;
                break;
            case 3:
                spawntoSpawn = spawn4;
                break;
            case 4:
                spawntoSpawn = spawn5;
                break;
            case 5:
                spawntoSpawn = spawn6;
                break;
            default:
                spawntoSpawn = spawn6;
                break;
        }

        switch (virusChoice)
        {
            case 0:
                // Giving a parent places the virus relative to the spawn point and makes it a
                // child there.
                Instantiate(ebolaPrefab, spawntoSpawn.transform);
                break;
            case 1:
                Instantiate(adenoPrefab, spawntoSpawn.transform);

                break;
            case 2:
                Instantiate(fluPrefab, spawntoSpawn.transform);
                break;
            case 3:

                break;
        }
    }

    void Update()
    {
        ebolaText.GetComponent<TextMesh>().text = "Ebola:" + ebolaKills.ToString() + "/5";
        fluText.GetComponent<TextMesh>().text = "Influenza:" + influenzaKills.ToString() + "/5";
        adenoText.GetComponent<TextMesh>().text = "AdenoVirus:" + adenoKills.ToString() + "/5";
        cellText.GetComponent<TextMesh>().text = "Cell HP:" + cellHealth.ToString();

        if (cellHealth <= 0)
        {
            SceneManager.LoadScene("Level7");
        }

        // "> 4" means each counter must reach 5, matching the "/5" in the labels; for example,
        // kills of 5, 5 and 4 keep the level running.
        if (ebolaKills > 4 && influenzaKills > 4 && adenoKills > 4)
        {
            SceneManager.LoadScene("Level7");
        }
    }
}
