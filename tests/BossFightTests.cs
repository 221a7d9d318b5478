/*
 * Drives the boss fight and its separate pieces frame by frame, then checks what the game exposes
 * at set times: the dialogue clip, the cameras, counts of tagged objects, static speed and
 * animation values, and the music. The long test and the death theory build the whole fight with
 * Program.LayOutBossFight and advance it with Run. The other tests build one piece by hand on the
 * empty scene. Static fields such as GameManagerScript.bossAnimation and
 * PawnAI_Try2.pawnSpeedRollCap outlive each test.
 */
using UnityEngine;
using Xunit;

public class BossFightTests : SceneTest
{
    /// <summary>
    /// Number of objects found with the tag; used to count enemies, kings and spawned pieces.
    /// </summary>
    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    /// <summary>
    /// The fight reaches each phase's dialogue clip through its own AudioSource, so the clip name
    /// shows which phase is running.
    /// </summary>
    static string Dialogue(GameManagerScript fight) => fight.GetComponent<AudioSource>().clip.name;

    [Fact]
    public void TheFightRunsItsPhasesFromTheOpeningTalkToWaitForHeadSquish()
    {
        // Times are cumulative from layout: phase1 at 1 s, phase2 and the player camera by 20 s,
        // phase3 by 35.5 s, phase4 by 95.5 s, phase5 by 155.5 s, phase6 by 167.5 s and phase7 by
        // 242.7 s.
        GameManagerScript fight = Program.LayOutBossFight();
        AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
        Run(1);
        Assert.True(fight.SmallBossTalkCamera.enabled);
        Assert.False(fight.playerGameCamera.enabled);
        Assert.Equal("phase1", Dialogue(fight));
        AssertNear(new Vector3(.77f, -11.5f, 7.12f), GameObject.FindGameObjectWithTag("BossMonster").transform.position);
        Assert.Equal(1, Count("playerTag"));

        Run(19);
        Assert.True(fight.playerGameCamera.enabled);
        Assert.Equal("phase2", Dialogue(fight));
        Assert.Equal((1, 1), (Count("enemyTag"), GameManagerScript.bossAnimation));
        Assert.Equal(fight.spawn5.transform.position.x, GameObject.FindGameObjectWithTag("enemyTag").transform.position.x);
        Run(11);
        Assert.Equal(0, GameManagerScript.bossAnimation);

        Run(4.5f);
        // Phase three brings nine enemies and tentSpeed 30; fifteen seconds later track1 loops and
        // the speed rises to 40.
        Assert.Equal(("phase3", 9, 30f), (Dialogue(fight), Count("enemyTag"), tentSpin.tentSpeed));
        Run(15);
        Assert.Equal(("track1", true, 40f), (music.clip.name, music.loop && music.isPlaying, tentSpin.tentSpeed));

        Run(45);
        // Phase four silences the music and sets a pawn roll cap of 80; the sneaky track comes
        // later with a lower cap of 60.
        Assert.Equal(("phase4", false, 80f, 80), (Dialogue(fight), music.isPlaying, tentSpin.tentSpeed, PawnAI_Try2.pawnSpeedRollCap));
        Run(15);
        Assert.Equal(("trackSneaky", 100f, 60), (music.clip.name, tentSpin.tentSpeed, PawnAI_Try2.pawnSpeedRollCap));

        Run(45);
        // Phase five removes every enemy and the king, turns both cameras off, and starts the
        // rising fire and the camera pan.
        Assert.Equal(("phase5", 0, 2), (Dialogue(fight), Count("enemyTag") + Count("playerTag"), GameManagerScript.bossAnimation));
        Assert.True(GameManagerScript.theFireRises && panUp.beginPanningFlag && !music.isPlaying);
        Assert.False(fight.playerGameCamera.enabled || fight.SmallBossTalkCamera.enabled);

        Run(12);
        Assert.Equal(("phase6", 1, 0), (Dialogue(fight), Count("playerTag"), Count("enemyTag")));
        Run(15);
        Assert.Equal(("track3", 16, 3), (music.clip.name, Count("enemyTag"), GameManagerScript.bossAnimation));

        // 60.2 s is 3612 frames. The boss then stands near (1, 0.056, 6.4) and plays animation 6,
        // with the board empty.
        Run(60.2f);
        GameObject boss = GameObject.FindGameObjectWithTag("BossMonster");
        Assert.Equal(("phase7", 0, 10f, false), (Dialogue(fight), Count("enemyTag"), tentSpin.tentSpeed, music.isPlaying));
        AssertNear(new Vector3(1, 0.056f, 6.4f), boss.transform.position);
        Assert.Equal(6, boss.GetComponent<Animator>().GetInteger("bossPhaseAnimation"));
        Assert.NotNull(GameObject.Find("beer"));
    }

    /// <summary>
    /// Each row kills the king deathTime seconds into the fight. piecesAfter is the enemy count
    /// once the phase restarts, and phaseLeft is the full timer that then runs before nextDialogue.
    /// In the first row the death at 25 s falls in phase2, one enemy comes back, and phase3
    /// dialogue starts 15 s after the death.
    /// </summary>
    [Theory]
    [InlineData(25, 1, 15, "phase3")]
    [InlineData(54, 8, 60, "phase4")]
    [InlineData(114, 8, 60, "phase5")]
    [InlineData(186, 16, 60, "phase7")]
    public void ADeathRestartsTheCurrentPhasesWavesAndTimer(float deathTime, int piecesAfter, float phaseLeft, string nextDialogue)
    {
        GameManagerScript fight = Program.LayOutBossFight();
        Run(deathTime);
        GameObject oldKing = GameObject.FindGameObjectWithTag("playerTag");

        // Raising the static flag tells the fight the king died. One frame later the flag is
        // clear, boomDead plays, and a new king object has replaced the old one.
        GameManagerScript.playerKingDeadFlag = true;
        Run(1f / 60);
        Assert.Equal(("boomDead", piecesAfter, 1, false), (Dialogue(fight), Count("enemyTag"), Count("playerTag"), GameManagerScript.playerKingDeadFlag));
        Assert.NotSame(oldKing, GameObject.FindGameObjectWithTag("playerTag"));

        // The two checks bracket the restarted timer to within 0.2 s on either side of phaseLeft.
        Run(phaseLeft - .2f);
        Assert.Equal("boomDead", Dialogue(fight));
        Run(.4f);
        Assert.Equal(nextDialogue, Dialogue(fight));
    }

    [Fact]
    public void TheBossMirrorsBossAnimationAndRisesWhileTheFireRises()
    {
        // BossAnimScript copies GameManagerScript.bossAnimation into the Animator while the fire
        // is not rising, and leaves the boss where it is.
        GameObject boss = Make("boss", "BossMonster", 0, -11, 7);
        boss.AddComponent<BossAnimScript>().anim = boss.AddComponent<Animator>();
        GameManagerScript.theFireRises = false;
        GameManagerScript.bossAnimation = 4;
        Run(1);
        Assert.Equal(4, boss.GetComponent<Animator>().GetInteger("bossPhaseAnimation"));
        AssertNear(new Vector3(0, -11, 7), boss.transform.position);

        // While the fire rises, the Animator keeps 4 even though bossAnimation is 7. Over 20 s the
        // boss moves from (0, -11, 7) to about (1, -4, 6.4).
        GameManagerScript.bossAnimation = 7;
        GameManagerScript.theFireRises = true;
        Run(20);
        Assert.Equal(4, boss.GetComponent<Animator>().GetInteger("bossPhaseAnimation"));
        AssertNear(new Vector3(1, -4, 6.4f), boss.transform.position, .01f);
    }

    [Fact]
    public void EachMusicCuePlaysOnceAndStopAllMusicStopsAndClearsItself()
    {
        // djmass gets one frame before any cue is raised. After stopAllMusic the flag clears
        // itself, and the earlier track1 cue does not start the music again during the next
        // second.
        GameObject music = Make("Music");
        AudioSource source = music.AddComponent<AudioSource>();
        djmass dj = music.AddComponent<djmass>();
        (dj.track1, dj.trackSneaky) = (new AudioClip { name = "track1" }, new AudioClip { name = "trackSneaky" });
        Run(1f / 60);
        djmass.cueMusictrack1PlayOnceFlag = true;
        Run(1f / 60);
        Assert.Equal(("track1", true, true), (source.clip.name, source.loop, source.isPlaying));

        djmass.stopAllMusic = true;
        Run(1f / 60);
        Assert.False(source.isPlaying || djmass.stopAllMusic);
        Run(1);
        Assert.False(source.isPlaying);

        djmass.cueMusictrackSneakyPlayOnceFlag = true;
        Run(1f / 60);
        Assert.Equal(("trackSneaky", true), (source.clip.name, source.isPlaying));
    }

    [Fact]
    public void APawnStepsTowardMinusZUnderTheFightsCapAndIsRemovedPastMinusEight()
    {
        // The roll cap is static and the fight uses it too, so this test sets it and puts 100 back
        // at the end.
        PawnAI_Try2.pawnSpeedRollCap = 2;
        GameObject pawn = Make("pawn", "enemyTag", 3, 0, 7);
        pawn.AddComponent<PawnAI_Try2>();
        float z = 7;
        // Runs for at most 1200 frames (20 s) while the pawn exists. On every frame z must not
        // grow and x must stay at 3.
        for (int frame = 0; frame < 1200 && GameObject.Find("pawn") != null; frame++)
        {
            Run(1f / 60);
            Assert.True(pawn.transform.position.z <= z && pawn.transform.position.x == 3);
            z = pawn.transform.position.z;
        }
        Assert.Equal(2, PawnAI_Try2.pawnSpeedRollCap);
        Assert.Null(GameObject.Find("pawn"));
        PawnAI_Try2.pawnSpeedRollCap = 100;
    }

    [Theory]
    [InlineData(7, 7)]
    [InlineData(-7, 7)]
    [InlineData(-7, -7)]
    public void ABishopHopsOnlyInsideTheBoard(float x, float z)
    {
        // A fixed seed makes the random hops repeat from run to run; the rows start the bishop at
        // three corners of the board.
        Random.InitState(5);
        GameObject bishop = Make("bishop", "enemyTag", x, 0, z);
        bishop.AddComponent<BishopAI>();
        bishop.AddComponent<AudioSource>();
        bool hopped = false;
        // Thirty seconds of frames. The 0.001 slack allows for float error at the ±7 edges, and at
        // least one frame must leave the start point.
        for (int frame = 0; frame < 60 * 30; frame++)
        {
            Run(1f / 60);
            Vector3 position = bishop.transform.position;
            Assert.InRange(position.x, -7.001f, 7.001f);
            Assert.True(position.z <= 7.001f);
            hopped |= position != new Vector3(x, 0, z);
        }
        Assert.True(hopped && bishop.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ABishopPastMinusEightIsRemoved()
    {
        Make("bishop", "enemyTag", 0, 0, -8.5f).AddComponent<BishopAI>();
        Run(1f / 60);
        Assert.Null(GameObject.Find("bishop"));
    }

    [Fact]
    public void TheCameraPansUpOnlyOnceTheFlagIsSet()
    {
        GameObject camera = Make("PanCamera", "Untagged", 0, 10, -10);
        camera.AddComponent<panUp>();
        // The first second leaves y at 10 even though the flag is set; after it is set again, two
        // seconds lift the camera to about 12.
        panUp.beginPanningFlag = true;
        Run(1);
        Assert.Equal(10, camera.transform.position.y);
        panUp.beginPanningFlag = true;
        Run(2);
        Assert.InRange(camera.transform.position.y, 11.9f, 12.1f);
    }
}
