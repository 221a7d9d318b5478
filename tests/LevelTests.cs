/*
 * Builds small scenes by hand for each level script and checks the results frame by frame: scene
 * changes, player walking and animation from the mouse, aim mode and spears, virus spawning, the
 * in-game clock, a token slot, and several follow and spin behaviours. The builders ClickLevel,
 * VirusLevel and Clock lay out objects that a group of tests shares. Scene changes are read
 * through ActiveScene, and most are checked one frame after their cause.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void TheBootLoaderSetsTheStatsLoadsHomeAndLoadsHomeOnceMoreAfterADeath()
    {
        // Console output is captured to read the loader's message, and the real writer is put back
        // before the asserts run.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        BlastyGunLoader loader = Make("Loader").AddComponent<BlastyGunLoader>();
        // Starting stats are read before any frame runs: day 1, bag space 100, cash 2000, debt
        // 5500, no bank or guns, and health 100.
        Assert.Equal((1, 100, 2000, 5500, 0, 0, 100), (loader.Day, loader.BagSpace, loader.Cash, loader.Debt, loader.Bank, loader.Guns, loader.Health));
        Run(1f / 60);
        Console.SetOut(console);
        Assert.Equal(("Home", "load menu"), (ActiveScene, output.ToString().Trim()));

        UnityEngine.SceneManagement.SceneManager.LoadScene("Level7");
        Run(1f / 60);
        // PlayerDied sends the game back to Home after a delay of between 174 and 186 frames (2.9
        // to 3.1 s).
        loader.PlayerDied();
        Run(2.9f);
        Assert.Equal("Level7", ActiveScene);
        Run(.2f);
        Assert.Equal("Home", ActiveScene);
        // With no further death, Level8 stays loaded for five seconds, and the loader object
        // survives the scene loads.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level8");
        Run(5);
        Assert.Equal("Level8", ActiveScene);
        Assert.NotNull(GameObject.Find("Loader"));
        // Removed by hand because it outlives scene loads and would otherwise stay into the next
        // test's scene.
        UnityEngine.Object.Destroy(loader.gameObject);
    }

    /// <summary>A player standing on a floor, seen from straight above by the main camera.</summary>
    static GameObject ClickLevel(float playerX, bool levelMoving)
    {
        // Turning 90° about x points the camera straight down from y 10, so a screen ray meets the
        // floor's top at y 0.
        Make("Camera", "MainCamera", 0, 10, 0).AddComponent<Camera>().transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        GameObject floor = Make("Floor", "Untagged", 0, -.5f, 0);
        // At 100 by 100 the floor is wide enough to catch the click rays these tests use.
        floor.transform.localScale = new Vector3(100, 1, 100);
        floor.AddComponent<Collider>();
        // LevelMoving decides what a released button does to the walk animation.
        Make("LevelManager", "LevelManagerTag").AddComponent<Level1ManagerScript>().LevelMoving = levelMoving;
        GameObject player = Make("Player", "Player", playerX, .5f, 0);
        player.AddComponent<Animatable>().anim = player.AddComponent<Animator>();
        player.AddComponent<Moveable>();
        player.AddComponent<Rigidbody>();
        return player;
    }

    [Fact]
    public void HoldingTheButtonWalksThePlayerToTheClickAndReleasingHaltsIt()
    {
        GameObject player = ClickLevel(5, false);
        Make("Input").AddComponent<EarWax>();
        // Holding the button at (960, 540) clicks to the left of the player at x 5. In 0.2 s the
        // player covers about 2 units, faces -x and uses walk state 1.
        EngineHost.SetMouse(true, new Vector3(960, 540, 0));
        Run(.2f);
        Assert.InRange(player.transform.position.x, 2.8f, 3.2f);
        AssertNear(new Vector3(-1, 0, 0), player.transform.forward);
        Assert.Equal(1, player.GetComponent<Animator>().GetInteger("animState"));

        // Releasing the button zeroes the velocity, turns the player back to +z, and sets state 0
        // at full animation speed.
        EngineHost.SetMouse(false, new Vector3(960, 540, 0));
        Run(.2f);
        Assert.Equal(Vector3.zero, player.GetComponent<Rigidbody>().velocity);
        AssertNear(Vector3.forward, player.transform.forward);
        Assert.Equal((0, 1f), (player.GetComponent<Animator>().GetInteger("animState"), player.GetComponent<Animator>().speed));
    }

    [Fact]
    public void AReleaseWhileTheLevelMovesKeepsAHalfSpeedWalk()
    {
        GameObject player = ClickLevel(5, true);
        Make("Input").AddComponent<EarWax>();
        // No button is pressed here; because the level is moving, the walk stays at state 1 with
        // half animation speed.
        Run(.1f);
        Assert.Equal((1, .5f), (player.GetComponent<Animator>().GetInteger("animState"), player.GetComponent<Animator>().speed));
    }

    [Fact]
    public void LevelsIgnoreAClickWithin115UnitsAndTheMenuDoesNot()
    {
        // At x 1 the player is close enough to the click that EarWax leaves it still for 0.1 s.
        // Once EarWax is disabled, EarWaxMenuLevel moves it below 0.9 within 0.05 s.
        GameObject player = ClickLevel(1, false);
        EarWax level = Make("Input").AddComponent<EarWax>();
        EngineHost.SetMouse(true, new Vector3(960, 540, 0));
        Run(.1f);
        Assert.Equal(1, player.transform.position.x);

        level.enabled = false;
        Make("MenuInput").AddComponent<EarWaxMenuLevel>();
        Run(.05f);
        Assert.True(player.transform.position.x < .9f);
    }

    [Fact]
    public void AimModeAimsTheSpitSwordAtTheAimerUntilASpearHitBringsTheDefaultBack()
    {
        // The turret at (0, 0, 5) faces the player at (0, 0, -5), so after one frame its forward
        // is -z and its up is unchanged.
        GameObject player = Make("Player", "Player", 0, 0, -5);
        PlayerState state = player.AddComponent<PlayerState>();
        SkinnedMeshRenderer mesh = Make("Mesh", "playerMeshRender").AddComponent<SkinnedMeshRenderer>();
        GameObject aimer = Make("Aimer", "aimingPlayer", 5, 0, 0);
        aimer.SetActive(false);
        GameObject aimMode = Make("AimMode");
        aimMode.AddComponent<ActivateAimMode>().aimer = aimer;
        GameObject turret = Make("Turret", "Untagged", 0, 0, 5);
        turret.AddComponent<TurnTowrdsPlayer>().thePlayer = player;
        Run(1f / 60);
        AssertNear(new Vector3(0, 0, -1), turret.transform.forward);
        AssertNear(Vector3.up, turret.transform.rotation * Vector3.up);

        // A touch by anything other than the player leaves aim mode off. The player's touch hides
        // the mesh, shows the aimer, deactivates the trigger object and sets Aiming.
        Touch(aimMode, Make("Wall"));
        Assert.True(mesh.enabled);
        Touch(aimMode, player);
        Assert.Equal((false, true, false, PlayerState.CurrentPlayerState.Aiming), (mesh.enabled, aimer.activeSelf, aimMode.activeSelf, state.cps));

        // The sword is made at the origin under the turret. It detaches and points at the aimer at
        // (5, 0, 0), so its forward is +x. The player moves to (-5, 0, 5), but while aiming the
        // turret keeps facing -z.
        GameObject sword = Make("Sword");
        sword.transform.parent = turret.transform;
        sword.AddComponent<spitSword>();
        sword.AddComponent<Rigidbody>();
        player.transform.position = new Vector3(-5, 0, 5);
        Run(2f / 60);
        Assert.Null(sword.transform.parent);
        AssertNear(new Vector3(1, 0, 0), sword.transform.forward);
        // The push over a second is the same at 30 frames a second as at 60.
        Rigidbody swordBody = sword.GetComponent<Rigidbody>();
        float start = swordBody.velocity.x;
        for (int frame = 0; frame < 30; frame++) EngineHost.Frame(1f / 30);
        float atThirty = swordBody.velocity.x - start;
        Run(1);
        // The change over one second at 60 fps may differ from the change at 30 fps by at most
        // 0.6.
        Assert.InRange(swordBody.velocity.x - start - atThirty, atThirty - .6f, atThirty + .6f);
        AssertNear(new Vector3(1, 0, 0), swordBody.velocity.normalized);
        AssertNear(new Vector3(0, 0, -1), turret.transform.forward);

        // A spear hitting anything ends aiming: the mesh shows, the state is Default, and the
        // spear is removed. The turret turns toward the player's new spot, which is -x from it.
        GameObject spear = Make("Spear", "ThrownSpear");
        spear.AddComponent<spearCamYdrop>();
        Touch(spear, Make("Wall"));
        Run(1f / 60);
        Assert.Equal((true, PlayerState.CurrentPlayerState.Default), (mesh.enabled, state.cps));
        Assert.Null(GameObject.Find("Spear"));
        AssertNear(new Vector3(-1, 0, 0), turret.transform.forward);
    }

    [Fact]
    public void ASpearThatFallsBelowMinusOneIsRemovedAndTheMeshShown()
    {
        // The spear at y -0.5 is left alone for 0.1 s; moved to y -1.5, it is removed within a
        // frame and aiming ends.
        Make("Player", "Player").AddComponent<PlayerState>().cps = PlayerState.CurrentPlayerState.Aiming;
        SkinnedMeshRenderer mesh = Make("Mesh", "playerMeshRender").AddComponent<SkinnedMeshRenderer>();
        mesh.enabled = false;
        Make("Spear", "ThrownSpear", 0, -.5f, 0).AddComponent<spearCamYdrop>();
        Run(.1f);
        Assert.False(mesh.enabled);
        GameObject.Find("Spear").transform.position = new Vector3(0, -1.5f, 0);
        Run(1f / 60);
        Assert.Equal((true, PlayerState.CurrentPlayerState.Default), (mesh.enabled, GameObject.Find("Player").GetComponent<PlayerState>().cps));
        Assert.Null(GameObject.Find("Spear"));
    }

    [Fact]
    public void AFiredSpearFarFromThePlayerBringsBackTheHeldSpearAndOneFreshAimCamera()
    {
        // The thrown spear is 3 units from the player at the origin. Its bullet child is yawed
        // 90°, so the bullet's forward is +x.
        Make("Player", "Player");
        GameObject held = Make("HeldSpear");
        held.SetActive(false);
        GameObject thrown = Make("ThrownSpear", "Untagged", 0, 0, 3);
        ExitGetNewSpear exit = thrown.AddComponent<ExitGetNewSpear>();
        (exit.sameSpear, exit.newAimCam) = (held, Make("AimCam", "aimCam"));
        GameObject bullet = Make("Bullet");
        bullet.transform.parent = thrown.transform;
        bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<bulletAI>();
        Run(1f / 60);
        // Firing detaches the bullet and gives it velocity 15 along its forward, while the held
        // spear stays hidden.
        exit.fired = true;
        Run(.1f);
        Assert.False(held.activeSelf);
        Assert.Null(bullet.transform.parent);
        AssertNear(new Vector3(15, 0, 0), bullet.GetComponent<Rigidbody>().velocity);

        // At 6 units away the held spear comes back and fired is cleared. There is still one aim
        // camera, and a second appears after the next firing.
        thrown.transform.position = new Vector3(0, 0, 6);
        Run(.1f);
        Assert.Equal((true, false, 1), (held.activeSelf, exit.fired, GameObject.FindGameObjectsWithTag("aimCam").Length));
        exit.fired = true;
        Run(.1f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("aimCam").Length);
    }

    [Theory]
    [InlineData(typeof(sneakyHitLoadLevel), "OnCollisionEnter", "ThrownSpear", "Level8")]
    [InlineData(typeof(sneakyResetGOtHitHitinAim), "OnCollisionEnter", "swordSpit", "Test")]
    [InlineData(typeof(triggerKill), "OnTriggerEnter", "Player", "Level9")]
    [InlineData(typeof(triggerWin), "OnTriggerEnter", "Player", "Level10")]
    [InlineData(typeof(creds), "OnCollisionEnter", "Player", "credits")]
    public void ALevelChangesOnlyWhenTheRightObjectTouches(Type script, string message, string tag, string scene)
    {
        GameObject touched = Make("Touched");
        // AddComponent is called through reflection so that one test covers every script type in
        // the rows.
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(touched, null);
        Run(1f / 60);
        // An untagged toucher goes first and must leave the object alone; the row's tag then
        // removes the object, and the row's scene is active at the end.
        foreach (string toucherTag in new[] { "Untagged", tag })
        {
            GameObject toucher = Make("Toucher", toucherTag);
            // Trigger messages carry the toucher's Collider; collision messages carry a Collision
            // built from the toucher.
            touched.SendMessage(message, message == "OnTriggerEnter" ? toucher.AddComponent<Collider>() : new Collision(toucher));
            Run(1f / 60);
            Assert.Equal(toucherTag == tag, GameObject.Find("Touched") == null);
        }
        Assert.Equal(scene, ActiveScene);
    }

    [Fact]
    public void TheKillTriggerPlaysTheSoundScalesTheCorpseHidesThePlayerAndLoadsLevel11()
    {
        AudioSource sound = Make("Sound", "KillPlayerSoundTag").AddComponent<AudioSource>();
        GameObject corpse = Make("Corpse");
        GameObject trap = Make("Trap");
        trap.AddComponent<TriggerKillPlayer>().deadPlayer = corpse;
        GameObject player = Make("Player", "Player");
        player.transform.localScale = new Vector3(2, 3, 2);
        // The effects appear before any frame runs: the sound plays, the corpse takes the player's
        // y scale of 3, and the player is deactivated. Level11 loads after one frame.
        trap.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
        Assert.Equal((true, 3f, false), (sound.isPlaying, corpse.transform.localScale.y, player.activeSelf));
        Run(1f / 60);
        Assert.Equal("Level11", ActiveScene);
    }

    [Fact]
    public void TheLevelIsWonWhenAllFiveFlicksAreOut()
    {
        winCondition win = Make("Win").AddComponent<winCondition>();
        GameObject[] flicks = { Make("f1"), Make("f2"), Make("f3"), Make("f4"), Make("f5") };
        (win.flick1, win.flick2, win.flick3, win.flick4, win.flick5) = (flicks[0], flicks[1], flicks[2], flicks[3], flicks[4]);
        // With four flicks out for 0.1 s the scene stays; turning out the fifth loads Level9 on
        // the next frame.
        for (int i = 0; i < 4; i++) flicks[i].SetActive(false);
        Run(.1f);
        Assert.Equal("Test", ActiveScene);
        flicks[4].SetActive(false);
        Run(1f / 60);
        Assert.Equal("Level9", ActiveScene);
    }

    static spawnBrainer VirusLevel()
    {
        spawnBrainer brainer = Make("Brainer").AddComponent<spawnBrainer>();
        (brainer.ebolaText, brainer.fluText, brainer.adenoText, brainer.cellText) = (Make("e"), Make("f"), Make("a"), Make("c"));
        // Each count display needs a TextMesh for the level to write into.
        foreach (GameObject text in new[] { brainer.ebolaText, brainer.fluText, brainer.adenoText, brainer.cellText }) text.AddComponent<TextMesh>();
        (brainer.spawn1, brainer.spawn2, brainer.spawn3) = (Make("s1", "spawn", 1), Make("s2", "spawn", 2), Make("s3", "spawn", 3));
        (brainer.spawn4, brainer.spawn5, brainer.spawn6) = (Make("s4", "spawn", 4), Make("s5", "spawn", 5), Make("s6", "spawn", 6));
        (brainer.ebolaPrefab, brainer.fluPrefab, brainer.adenoPrefab) = (EngineHost.Prefab("ebola"), EngineHost.Prefab("flu"), EngineHost.Prefab("adeno"));
        // Tagging the prefabs lets the tests find their spawned copies by tag.
        foreach (GameObject virus in new[] { brainer.ebolaPrefab, brainer.fluPrefab, brainer.adenoPrefab }) virus.tag = "virus";
        return brainer;
    }

    [Fact]
    public void TheVirusLevelSpawnsOneVirusASecondFromThreeSecondsAndShowsTheCounts()
    {
        spawnBrainer brainer = VirusLevel();
        // Spawning starts at 3 s and adds one virus a second, so by 5.1 s there are viruses from
        // 3, 4 and 5 s. Each one sits at its spawn point as that point's child.
        Run(2.9f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("virus"));
        Assert.Equal("Ebola:0/5 Influenza:0/5 AdenoVirus:0/5 Cell HP:10", string.Join(" ", brainer.ebolaText.GetComponent<TextMesh>().text,
            brainer.fluText.GetComponent<TextMesh>().text, brainer.adenoText.GetComponent<TextMesh>().text, brainer.cellText.GetComponent<TextMesh>().text));
        Run(2.2f);
        GameObject[] viruses = GameObject.FindGameObjectsWithTag("virus");
        Assert.Equal(3, viruses.Length);
        foreach (GameObject virus in viruses)
        {
            Assert.Equal("spawn", virus.transform.parent.tag);
            AssertNear(virus.transform.parent.position, virus.transform.position);
        }
        Assert.Equal("Test", ActiveScene);
    }

    [Theory]
    [InlineData(0, 0, 0, 0, true)]
    [InlineData(5, 5, 5, 10, true)]
    [InlineData(5, 5, 4, 1, false)]
    public void TheVirusLevelEndsWhenTheCellDiesOrEveryKillCountPassesFour(int ebola, int flu, int adeno, int cellHealth, bool ends)
    {
        VirusLevel();
        // The static counters are set after one frame. The level ends into Level7 when cell health
        // is 0 or every kill count is 5, but 4 adenovirus kills with health 1 keep it running.
        Run(1f / 60);
        (spawnBrainer.ebolaKills, spawnBrainer.influenzaKills, spawnBrainer.adenoKills, spawnBrainer.cellHealth) = (ebola, flu, adeno, cellHealth);
        Run(1f / 60);
        Assert.Equal(ends ? "Level7" : "Test", ActiveScene);
    }

    static Text Clock()
    {
        // The clock writes the date, the time and the cash into hudText.
        stocks clock = Make("Clock").AddComponent<stocks>();
        return clock.hudText = Make("Hud").AddComponent<Text>();
    }

    [Fact]
    public void TheClockShowsTheDateTimeAndCashAndAdvancesAMinuteAFrame()
    {
        // Time starts at 6:00 and gains one minute per frame: one frame shows 6:1 and sixty frames
        // show 7:0.
        Text hud = Clock();
        Run(1f / 60);
        Assert.Equal("Mercday Janedury 1990\n6:1\n$0.00", hud.text);
        Run(59f / 60);
        Assert.Equal("Mercday Janedury 1990\n7:0\n$0.00", hud.text);
    }

    /// <summary>
    /// Frames equal minutes after 6:00. 1079 frames reach 23:59, 1080 is the next midnight, and
    /// each further 1440 is one day. Seven more days bring Mercday back, 23 more reach Feburry, and
    /// 191 more reach 1991.
    /// </summary>
    [Theory]
    [InlineData(1079, "Mercday Janedury 1990\n23:59")]
    [InlineData(1080, "Turkday Janedury 1990\n0:0")]
    [InlineData(1080 + 7 * 1440, "Mercday Janedury 1990\n0:0")]
    [InlineData(1080 + 23 * 1440, "Mercday Feburry 1990\n0:0")]
    [InlineData(1080 + 191 * 1440, "Mercday Janedury 1991\n0:0")]
    public void TheClockRollsHoursIntoDaysWeeksMonthsAndYears(int frames, string shown)
    {
        Text hud = Clock();
        for (int frame = 0; frame < frames; frame++) EngineHost.Frame(1f / 60);
        Assert.Equal(shown + "\n$0.00", hud.text);
    }

    [Fact]
    public void ASlotTakesSixTokensFromThePlayerAndNoSeventh()
    {
        // slotA sits under an object tagged c44Appa and has six children, slotA-0 to slotA-5, at
        // heights 0 to 5.
        GameObject apparatus = Make("Connect4Apparatus", "c44Appa");
        GameObject slot = Make("slotA");
        slot.transform.parent = apparatus.transform;
        for (int n = 0; n < 6; n++) Make("slotA-" + n, "Untagged", 0, n, 0).transform.parent = slot.transform;
        slot.AddComponent<slotLogic>().playerToken = EngineHost.Prefab("token");
        slot.GetComponent<slotLogic>().playerToken.tag = "token";
        Run(1f / 60);
        // The touchers differ only by name. Enemy adds nothing. Seven Player touches give six
        // tokens, one per child in order; the seventh is refused, and the last token sits at
        // height 5.
        Touch(slot, Make("Enemy"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("token"));
        for (int touch = 0; touch < 7; touch++) Touch(slot, Make("Player"));
        GameObject[] tokens = GameObject.FindGameObjectsWithTag("token");
        Assert.Equal(6, tokens.Length);
        for (int n = 0; n < 6; n++) Assert.Equal("slotA-" + n, tokens[n].transform.parent.name);
        AssertNear(new Vector3(0, 5, 0), tokens[5].transform.position);
    }

    [Fact]
    public void AnObjectTheCameraCannotSeeGoesBackToItsStartPoseAndItsCandleShowsOnlyAtItsStartHeight()
    {
        // The camera at z -10 looks along +z, so the chair at the origin is in view.
        Make("Camera", "MainCamera", 0, 0, -10).AddComponent<Camera>();
        GameObject candle = Make("Candle");
        GameObject chair = Make("Chair");
        chair.AddComponent<AmIOnCamera>().myCandleFlick = candle;
        Run(1f / 60);
        // Moved and turned while still in view, the chair keeps its new pose. The candle stays off
        // while the chair is away from its start height.
        chair.transform.position = new Vector3(1, 3, 0);
        chair.transform.Rotate(Vector3.up, 90);
        Run(2);
        AssertNear(new Vector3(1, 3, 0), chair.transform.position);
        Assert.False(candle.activeSelf);

        // Behind the camera the chair cannot be seen, so it returns to the origin facing +z and
        // the candle shows again.
        chair.transform.position = new Vector3(0, 3, -20);
        Run(2);
        AssertNear(Vector3.zero, chair.transform.position);
        AssertNear(Vector3.forward, chair.transform.forward);
        Assert.True(candle.activeSelf);
    }

    [Fact]
    public void FollowersFaceTurnAndSpinAtTheirRates()
    {
        GameObject player = Make("Player", "Player", 1, 2, 3);
        GameObject follower = Make("Follower");
        follower.AddComponent<followPlayer>();
        GameObject face = Make("Face", "Untagged", 1, 2, -7);
        face.AddComponent<facePlayer>();
        GameObject drifter = Make("Drifter");
        drifter.AddComponent<cam>();
        GameObject[] spinners = { Make("spin"), Make("spinLoadCredits"), Make("slowRot"), Make("tentSpin") };
        spinners[0].AddComponent<spin>();
        spinners[1].AddComponent<spinLoadCredits>();
        spinners[2].AddComponent<slowRot>();
        spinners[3].AddComponent<tentSpin>();
        tentSpin.tentSpeed = 90;
        Run(1);

        // After one second, with the player at (1, 2, 3): the follower sits at (19.5, 17.5, 0.5),
        // pitched 30° down and yawed -45°. The face at z -7 looks along +z toward the player, and
        // the drifter has moved about -0.2 along z. spin and spinLoadCredits have yawed 150°,
        // slowRot has rolled 5° about z, and tentSpin at tentSpeed 90 has yawed 15°.
        AssertNear(new Vector3(19.5f, 17.5f, .5f), follower.transform.position);
        AssertNear(Quaternion.Euler(new Vector3(30, -45, 0)) * Vector3.forward, follower.transform.forward);
        AssertNear(Vector3.forward, face.transform.forward);
        Assert.InRange(drifter.transform.position.z, -.21f, -.19f);
        AssertNear(new Vector3(.5f, 0, -.866f), spinners[0].transform.forward);
        AssertNear(new Vector3(.5f, 0, -.866f), spinners[1].transform.forward);
        AssertNear(new Vector3(-(float)Math.Sin(5 * Math.PI / 180), (float)Math.Cos(5 * Math.PI / 180), 0), spinners[2].transform.rotation * Vector3.up);
        AssertNear(new Vector3((float)Math.Sin(15 * Math.PI / 180), 0, (float)Math.Cos(15 * Math.PI / 180)), spinners[3].transform.forward);
    }
}
