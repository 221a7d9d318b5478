// The example plays the engine's part: it boots the game, lays out the boss-fight level as its
// scene holds it, runs it at 60 frames a second and prints each change that a player would see.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Prefabs stay out of the scene, so none is found, counted or updated until a copy is made.
    /// The tag is set here because each copy takes its original's tag.
    /// </summary>
    static GameObject Prefab(string name, string tag)
    {
        GameObject prefab = EngineHost.Prefab(name);
        prefab.tag = tag;
        return prefab;
    }

    /// <summary>
    /// Clips carry nothing but a name, and the main loop prints that name for the playing dialogue
    /// and music.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Returns the Camera rather than its object, because the main loop reads each camera's enabled
    /// flag and name.
    /// </summary>
    static Camera NewCamera(string name, Vector3 position)
    {
        GameObject camera = new GameObject(name);
        camera.transform.position = position;
        return camera.AddComponent<Camera>();
    }

    /// <summary>Lays out the boss-fight level as its scene holds it, with its public fields wired.</summary>
    public static GameManagerScript LayOutBossFight()
    {
        GameObject manager = new GameObject("GameManager");
        // The AudioSource goes on before the script because AddComponent wakes the script at once.
        // Main later reads this source as the dialogue.
        manager.AddComponent<AudioSource>();
        GameManagerScript fight = manager.AddComponent<GameManagerScript>();
        fight.playerGameCamera = NewCamera("playerGameCamera", new Vector3(0, 12, -12));
        fight.SmallBossTalkCamera = NewCamera("SmallBossTalkCamera", new Vector3(0, 2, 0));
        fight.BigBossTalkCamera = NewCamera("BigBossTalkCamera", new Vector3(0, 4, -4));
        fight.CrayCam1 = NewCamera("CrayCam1", new Vector3(-8, 3, 0));
        fight.CrayCam2 = NewCamera("CrayCam2", new Vector3(8, 3, 0));
        fight.CrayCam3 = NewCamera("CrayCam3", new Vector3(-8, 3, 8));
        fight.CrayCam4 = NewCamera("CrayCam4", new Vector3(8, 3, 8));
        fight.CrayCam5 = NewCamera("CrayCam5", new Vector3(0, 10, 0));
        GameObject[] spawns = Enumerable.Range(0, 8).Select(i => new GameObject("spawn" + (i + 1))).ToArray();
        // Eight spawns 2 units apart along z = 7: i = 0 gives x = -7 and i = 7 gives x = 7.
        for (int i = 0; i < 8; i++) spawns[i].transform.position = new Vector3(-7 + 2 * i, 0, 7);
        (fight.spawn1, fight.spawn2, fight.spawn3, fight.spawn4) = (spawns[0], spawns[1], spawns[2], spawns[3]);
        (fight.spawn5, fight.spawn6, fight.spawn7, fight.spawn8) = (spawns[4], spawns[5], spawns[6], spawns[7]);
        fight.beerSpawn = new GameObject("beerSpawn");
        fight.beerSpawn.transform.position = new Vector3(1, 0, 5);
        fight.spawnPlayer = new GameObject("spawnPlayer");
        fight.spawnPlayer.transform.position = new Vector3(1, 0, -7);
        (fight.phase1AudioClip, fight.phase2AudioClip, fight.phase3AudioClip, fight.phase4AudioClip) = (Clip("phase1"), Clip("phase2"), Clip("phase3"), Clip("phase4"));
        (fight.phase5AudioClip, fight.phase6AudioClip, fight.phase7AudioClip, fight.boomDeadClip) = (Clip("phase5"), Clip("phase6"), Clip("phase7"), Clip("boomDead"));

        // The printed line counts pieces by this tag, and only live copies count, never the prefab
        // itself.
        fight.pawn = Prefab("pawn", "enemyTag");
        fight.pawn.AddComponent<PawnAI_Try2>();
        fight.bishop = Prefab("bishop", "enemyTag");
        fight.bishop.AddComponent<BishopAI>();
        fight.bishop.AddComponent<AudioSource>();
        fight.rook = Prefab("rook", "enemyTag");
        fight.playerKing = Prefab("king", "playerTag");
        fight.boss = Prefab("boss", "BossMonster");
        // The anim field points at the prefab's own Animator. When the boss is copied by
        // Instantiate, the field is remapped to the copy's Animator, so each spawned boss drives
        // its own.
        fight.boss.AddComponent<BossAnimScript>().anim = fight.boss.AddComponent<Animator>();
        fight.beer = Prefab("beer", "Untagged");

        // Main finds this object by name, so the name must stay "Music"; the same holds for
        // "PanCamera" below.
        GameObject music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        djmass dj = music.AddComponent<djmass>();
        (dj.track1, dj.track2, dj.track3, dj.trackSneaky) = (Clip("track1"), Clip("track2"), Clip("track3"), Clip("trackSneaky"));

        NewCamera("PanCamera", new Vector3(0, 10, -10)).gameObject.AddComponent<panUp>();
        return fight;
    }

    static void Main()
    {
        // The loader runs one frame on its own, so its Start and first Update happen before any
        // object of the fight exists.
        new GameObject("Loader").AddComponent<BlastyGunLoader>();
        EngineHost.Frame(1f / 60);

        GameManagerScript fight = LayOutBossFight();
        Camera[] cameras = { fight.playerGameCamera, fight.SmallBossTalkCamera, fight.BigBossTalkCamera, fight.CrayCam1, fight.CrayCam2, fight.CrayCam3, fight.CrayCam4, fight.CrayCam5 };
        AudioSource dialogue = fight.GetComponent<AudioSource>();
        AudioSource musicSource = GameObject.Find("Music").GetComponent<AudioSource>();
        Transform panCamera = GameObject.Find("PanCamera").transform;

        // Null matches no state, so the first frame is always printed.
        string shown = null;
        // At most 60 × 300 = 18000 frames, that is 300 seconds of game time at a fixed 1/60 s
        // each.
        for (int frame = 1; frame <= 60 * 300; frame++)
        {
            EngineHost.Frame(1f / 60);
            // Only what goes into this string decides whether a line is printed. A change in piece
            // count or in a height alone prints nothing.
            string state = "camera " + string.Join("+", cameras.Where(c => c.enabled).Select(c => c.name))
                + ", dialogue " + (dialogue.isPlaying ? dialogue.clip.name : "-")
                + ", music " + (musicSource.isPlaying ? musicSource.clip.name : "-")
                + ", bossAnimation " + GameManagerScript.bossAnimation
                + ", scene " + SceneManager.GetActiveScene().name;
            if (state == shown) continue;
            shown = state;
            GameObject boss = GameObject.FindGameObjectWithTag("BossMonster");
            // The time is frame / 60, so frame 90 prints 1.50s.
            Console.WriteLine($"{frame / 60f,7:F2}s  {state} | pieces {GameObject.FindGameObjectsWithTag("enemyTag").Length}, "
                + $"boss y {boss.transform.position.y:F2}, pan camera y {panCamera.position.y:F2}");
            // This is checked only on frames whose state changed, after printing. The run ends
            // once the dialogue source holds the seventh phase's clip.
            if (dialogue.clip == fight.phase7AudioClip) break;
        }
    }
}
