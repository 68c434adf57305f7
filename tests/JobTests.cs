/*
 * Checks the game's scripts scene by scene with xUnit, through the Engine class. Each test loads a
 * scene with Play, which runs Awake in Engine.Load and then one Frame for Start and Update. It
 * then acts through the scripts' button methods, Engine.Touch, held keys and further frames, and
 * asserts on objects looked up by name. Every frame is 0.02 s unless the game is paused, so a wait
 * of t seconds is t / 0.02 frames: 2 s is 100. A null from Find means the object is hidden,
 * because GameObject.Find skips inactive objects.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and PlayerPrefs are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of shared/jobs.md, then the rules and branches those jobs rest on, each
/// through the game's scripts in the example's scenes on the engine stand-in.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so this reset runs before each one; otherwise saved
    /// values, held keys and timeScale would leak between tests.
    /// </summary>
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        // Release also marks every key as let go, so the first frame of a test sees a key-up for
        // each key before the set is cleared.
        foreach (var key in Enum.GetValues<KeyCode>()) { Engine.Release(key); }
        Time.timeScale = 1;
        Scenes.Register();
    }

    static void Play(int scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static int Money => PlayerPrefs.GetInt("money");

    /// <summary>
    /// The Appodeal calls report through Console, so tests read those lines from this writer.
    /// </summary>
    static StringWriter Output()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    [Fact]
    public void LevelSelect_OpensCompletedLevelsPlusOne()
    {
        // One completed level opens level 2: its number reads "2" and its lock is hidden.
        PlayerPrefs.SetInt("lev1", 1);
        Play(0);
        Assert.Equal(1, Get<menucontroll>("menucontroller").numberofcompletedlevels);
        Assert.Equal("2", Find("level 2").transform.GetChild(0).GetComponent<Text>().text);
        Assert.Null(Find("lock"));
        Get<levelsbuttoncontr>("level 2").levopen();
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        // typelev 1 marks a normal level; the bonus level sets 2.
        Assert.Equal(1, PlayerPrefs.GetInt("typelev"));
    }

    [Fact]
    public void LevelSelect_LockedButtonDoesNothing()
    {
        Play(0);
        // With nothing completed, level 2's lock (child 1) is showing and its button loads
        // nothing.
        Assert.True(Find("level 2").transform.GetChild(1).gameObject.activeSelf);
        Get<levelsbuttoncontr>("level 2").levopen();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelButton_LoadsItsIndex()
    {
        Play(0);
        Get<levbutcontrol>("play").levtap();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Shop_BuysThenOpensTheBonusLevel()
    {
        // 60 coins against a price of 50: the first tap buys (10 left, price hidden, "fr1" set,
        // sound playing), and the second loads build index 3.
        PlayerPrefs.SetInt("money", 60);
        Play(0);
        // The shop starts inactive; showing it wakes the bonus entry so its texts are filled.
        Get<menucontroll>("menucontroller").shop.SetActive(true);
        var bonus = Get<freelevcontr>("bonus level");
        Assert.Equal("1", bonus.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("50$", Get<Text>("zen").text);
        bonus.tap();
        Assert.Equal(10, Money);
        Assert.Null(Find("price"));
        Assert.Equal(1, PlayerPrefs.GetInt("fr1"));
        Assert.Equal("10", Get<Text>("money").text);
        Assert.True(bonus.GetComponent<AudioSource>().isPlaying);
        bonus.tap();
        Engine.Frame();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("typelev"));
    }

    [Fact]
    public void Shop_TooLittleMoneyChargesNothing_ABoughtLevelStaysBought()
    {
        // 40 is below the price of 50, so nothing is charged.
        PlayerPrefs.SetInt("money", 40);
        Play(0);
        var menu = Get<menucontroll>("menucontroller");
        menu.shop.SetActive(true);
        Get<freelevcontr>("bonus level").tap();
        Assert.Equal(40, Money);
        Assert.NotNull(Find("price"));
        Assert.Equal(0, PlayerPrefs.GetInt("fr1"));

        // A preset "fr1" alone makes the next menu show the level as bought (price hidden, paid
        // 1).
        PlayerPrefs.SetInt("fr1", 1);
        Play(0);
        Get<menucontroll>("menucontroller").shop.SetActive(true);
        Assert.Null(Find("price"));
        Assert.Equal(1, Get<freelevcontr>("bonus level").paid);
    }

    [Fact]
    public void LevelStart_ShowsLevelMoneyVolumesTutorialAndInitialisesAds()
    {
        // The saved slider values 1.5 and 1.25 are expected to come out as volumes 0.5 and 0.25.
        PlayerPrefs.SetInt("money", 7);
        PlayerPrefs.SetFloat("sound", 1.5f);
        PlayerPrefs.SetFloat("sound2", 1.25f);
        // The writer must be in place before Play, or the initialisation line is missed.
        var output = Output();
        Play(1);
        var control = Get<levelcontroll>("levelcontrol");
        Assert.Equal("level 1", Get<TextMesh>("Hard edges Text").text);
        Assert.Equal("7", Get<Text>("money").text);
        Assert.Equal(1.5f, control.slidersound1.GetComponent<Slider>().value);
        Assert.Equal(1.25f, control.slidersound2.GetComponent<Slider>().value);
        Assert.Equal(0.5f, Get<AudioSource>("Main Camera").volume);
        Assert.Equal(0.25f, Get<AudioSource>("stickmanbot").volume);
        Assert.NotNull(Find("tutorial"));
        Assert.Null(Find("antigravity"));
        Assert.True(Get<Rigidbody>("pz1").useGravity);
        Assert.Contains("Appodeal initialized", output.ToString());
    }

    [Fact]
    public void LevelStart_AntigravityLevelTurnsGravityOffWithoutTutorial()
    {
        Play(2);
        Assert.NotNull(Find("antigravity"));
        Assert.Null(Find("tutorial"));
        var man = Find("stickmanbot").transform;
        // All eight body parts, not just pz1, must lose gravity.
        for (int i = 0; i < 8; i++) { Assert.False(man.GetChild(i).GetComponent<Rigidbody>().useGravity); }
    }

    [Fact]
    public void Grab_SwingAndRelease()
    {
        Play(1);
        Engine.Touch(Find("hand"), Find("bar"));
        var joint = Get<SpringJoint>("joint");
        Assert.Same(Get<Rigidbody>("bar"), joint.connectedBody);
        Assert.True(Get<AudioSource>("stickmanbot").isPlaying);
        var torque = Get<ConstantForce>("torque");
        var leg = Get<HingeJoint>("footr");
        // Left arrow on a held bar gives body torque +50 and a right-leg target of 110. The
        // on-screen right button gives −50 and −20, and letting it go turns the torque off.
        Engine.Hold(KeyCode.LeftArrow);
        Engine.Frame();
        Assert.Equal(50, torque.torque.z);
        Assert.Equal(110, leg.spring.targetPosition);
        Engine.Release(KeyCode.LeftArrow);
        var man = Get<stickmanbotcontroller>("stickmanbot");
        man.tapbutrdown();
        Engine.Frame();
        Assert.Equal(-50, torque.torque.z);
        Assert.Equal(-20, leg.spring.targetPosition);
        man.tapbutrup();
        Assert.False(torque.enabled);

        Assert.Equal(20, joint.spring);
        // r2r is 0.5 from the bar at (0, 5, 0), inside mindist 1, so the spring rises from 20 to
        // 100.
        Find("r2r").transform.position = new Vector3(0, 4.5f, 0);
        Engine.Frame();
        Assert.Equal(100, joint.spring);
        Engine.Hold(KeyCode.Space);
        Engine.Frame();
        Assert.Null(Find("joint"));
        // check true means the hand is free again.
        Assert.True(Get<testcolliderhands>("hand").check);
    }

    [Fact]
    public void SpinningBar_SpinsWhileHeldAndStopsWithoutInput()
    {
        Play(1);
        Engine.Touch(Find("hand"), Find("spinning bar"));
        Engine.Hold(KeyCode.LeftArrow);
        Engine.Frame();
        var spin = Get<ConstantForce>("spinner");
        Assert.True(spin.enabled);
        // While a spinning bar is held, the spinner gets forsebar 40 and the body 50 × 3 = 150.
        Assert.Equal(40, spin.torque.z);
        Assert.Equal(150, Get<ConstantForce>("torque").torque.z);
        Engine.Release(KeyCode.LeftArrow);
        Engine.Frame();
        Assert.False(spin.enabled);
    }

    [Fact]
    public void SpinningBar_ReleaseStopsTheSpin()
    {
        Play(1);
        Engine.Touch(Find("hand"), Find("spinning bar"));
        Engine.Hold(KeyCode.RightArrow);
        Engine.Frame();
        Engine.Release(KeyCode.RightArrow);
        Engine.Hold(KeyCode.Space);
        Engine.Frame();
        var spin = Get<ConstantForce>("spinner");
        Assert.False(spin.enabled);
        // Letting go with Space also zeroes the spinner's torque, not just disables it.
        Assert.True(spin.torque == new Vector3(0, 0, 0));
    }

    [Fact]
    public void AirControl_SpinsAndPosesAtAStaminaCost()
    {
        Play(1);
        var man = Get<stickmanbotcontroller>("stickmanbot");
        var torque = Get<ConstantForce>("torque");
        Engine.Hold(KeyCode.Z);
        Engine.Frame();
        Assert.True(torque.enabled);
        // Z alone spins the body at 50 × 2 = 100; stamina is 99.8 after one frame of Z and 99.4
        // after one more frame with an arrow too.
        Assert.Equal(100, torque.torque.z);
        Assert.Equal(99.8f, man.scoreforse, 3);
        Engine.Hold(KeyCode.RightArrow);
        Engine.Frame();
        Assert.Equal(-20, Get<HingeJoint>("footr").spring.targetPosition);
        Assert.Equal(99.4f, man.scoreforse, 3);
        Engine.Release(KeyCode.Z);
        Engine.Frame();
        Assert.False(torque.enabled);

        // A key let go in a frame with no physics step still stops the spin.
        var control = Get<levelcontroll>("levelcontrol");
        Engine.Hold(KeyCode.X);
        Engine.Frame();
        // tapmenu sets timeScale to 0, so the next frame skips FixedUpdate and only Update can see
        // the X key-up before it is cleared.
        control.tapmenu();
        Engine.Release(KeyCode.X);
        Engine.Frame();
        control.cont();
        Engine.Frame();
        Assert.False(torque.enabled);
    }

    [Fact]
    public void AirControl_NoStaminaNoResponse()
    {
        Play(1);
        var man = Get<stickmanbotcontroller>("stickmanbot");
        // Stamina equal to minusescore counts as empty: neither the button nor X does anything and
        // nothing is spent.
        man.scoreforse = man.minusescore;
        man.tapbutldown();
        Engine.Hold(KeyCode.X);
        Engine.Frame();
        Assert.False(Get<ConstantForce>("torque").enabled);
        Assert.False(Get<HingeJoint>("footr").useSpring);
        Assert.Equal(man.minusescore, man.scoreforse);
    }

    [Fact]
    public void Skin_ShowsItsChildAndPlaysItsMusic()
    {
        PlayerPrefs.SetInt("skin", 3);
        Play(1);
        // Skin 3 shows child 2 of skins and plays ml3; skin 2 has no clip, so the music stays
        // empty and silent.
        Assert.True(Find("skins").transform.GetChild(2).gameObject.activeSelf);
        var music = Get<AudioSource>("Main Camera");
        Assert.Same(Get<stickmanbotcontroller>("stickmanbot").ml3, music.clip);
        Assert.True(music.isPlaying);

        PlayerPrefs.SetInt("skin", 2);
        Play(1);
        Assert.True(Find("skins").transform.GetChild(1).gameObject.activeSelf);
        Assert.Null(Get<AudioSource>("Main Camera").clip);
        Assert.False(Get<AudioSource>("Main Camera").isPlaying);
    }

    [Fact]
    public void Coin_PaysShowsAndComesBack()
    {
        Play(1);
        // The coin under the spawner gives +5, a one-shot sound and a particle copy; the template
        // under the inactive prefabs is never found.
        Engine.Touch(Find("pz1"), Find("spawn coin"));
        Assert.Equal(5, Get<levelcontroll>("levelcontrol").moneyplus);
        Assert.Equal("+5", Get<Text>("plusmoney").text);
        Assert.NotNull(Find("One shot audio"));
        Assert.NotNull(Find("particle"));
        Assert.Null(Find("spawn coin"));
        // After 90 frames (1.8 s) it is still gone; by 110 (2.2 s) a new copy sits under the
        // spawner, matching spawnmoneys' trel of 2.
        Engine.Frame(90);
        Assert.Null(Find("spawn coin"));
        Engine.Frame(20);
        Assert.Same(Find("spawnmoneys").transform, Find("spawn coin").transform.parent);
    }

    [Fact]
    public void Win_PaysPrizeAndCoinsOnce()
    {
        Play(1);
        Engine.Touch(Find("pz1"), Find("coin"));
        Engine.Touch(Find("pz1"), Find("levelcontrol"));
        Assert.NotNull(Find("fireworks"));
        Assert.NotNull(Find("win"));
        // Coin 5 plus prize 10 gives 15, saved at the win; leaving for the menu afterwards adds
        // nothing more.
        Assert.Equal(15, Money);
        Assert.Equal("+ 10", Get<Text>("moneytextnext").text);
        Assert.Equal(1, PlayerPrefs.GetInt("lev1"));
        Assert.False(Get<stickmanbotcontroller>("stickmanbot").Activestickman);
        Get<levelcontroll>("levelcontrol").menutap();
        Assert.Equal(15, Money);

        // A second win of a completed level pays 2 instead of the prize of 10: 15 + 2 = 17.
        Play(1);
        Engine.Touch(Find("pz1"), Find("levelcontrol"));
        Assert.Equal(17, Money);
        Assert.Equal("+ 2", Get<Text>("moneytextnext").text);
    }

    [Fact]
    public void Lose_ShowsPanelAndAdAndBlocksWinAndCoins()
    {
        var output = Output();
        Play(1);
        Engine.Touch(Find("pz1"), Find("losearea"));
        // win −1 marks a loss; after it, the goal and coins pay nothing.
        Assert.Equal(-1, Get<levelcontroll>("levelcontrol").win);
        Assert.NotNull(Find("lose"));
        Assert.Contains("Appodeal shows ad type " + AppodealAds.Unity.Api.Appodeal.INTERSTITIAL, output.ToString());
        Assert.False(Get<stickmanbotcontroller>("stickmanbot").Activestickman);
        Engine.Touch(Find("pz1"), Find("levelcontrol"));
        Engine.Touch(Find("pz1"), Find("coin"));
        Assert.Null(Find("win"));
        Assert.Equal(0, Get<levelcontroll>("levelcontrol").moneyplus);
        Assert.Equal(0, Money);
    }

    [Fact]
    public void AfterLevel_NextThenShopOpensTheMenuShopOnce()
    {
        Play(0);
        Get<levelsbuttoncontr>("level 1").levopen();
        Engine.Frame(2);
        Engine.Touch(Find("pz1"), Find("levelcontrol"));
        // Going through the menu stored levlast 2, so nextlev after the win goes on to build index
        // 2.
        Get<levelcontroll>("levelcontrol").nextlev();
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        Get<levelcontroll>("levelcontrol").tapmenu();
        // shopparth leaves the paused level: the menu loads with timeScale back at 1 and the shop
        // open. "shpr" is reset, so the following menu load shows the shop closed.
        Get<levelcontroll>("levelcontrol").shopparth();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(Find("bonus level"));
        Assert.Equal(0, PlayerPrefs.GetInt("shpr"));
        Play(0);
        Assert.Null(Find("bonus level"));
    }

    [Fact]
    public void AfterLevel_NextNeedsAWinAndReloadsTheLastLevel()
    {
        Play(1);
        var control = Get<levelcontroll>("levelcontrol");
        control.nextlev();
        Engine.Frame();
        // Without a win, nextlev requests nothing, so the same controller is still there after a
        // frame.
        Assert.Same(control, Get<levelcontroll>("levelcontrol"));

        // Set by hand because the menu, which saves "levlast", was not loaded; winning the last
        // level reloads it.
        PlayerPrefs.SetInt("levlast", 2);
        Play(2);
        control = Get<levelcontroll>("levelcontrol");
        Engine.Touch(Find("pz1"), Find("levelcontrol"));
        control.nextlev();
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotSame(control, Get<levelcontroll>("levelcontrol"));
    }

    [Fact]
    public void AfterLevel_RestartAndMenuKeepTheCoins()
    {
        Play(1);
        Engine.Touch(Find("pz1"), Find("coin"));
        // restart after a coin keeps it: the reloaded level shows money 5, and a second coin plus
        // the menu makes 10.
        Get<levelcontroll>("levelcontrol").restart();
        Engine.Frame(2);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("5", Get<Text>("money").text);
        Engine.Touch(Find("pz1"), Find("coin"));
        Get<levelcontroll>("levelcontrol").menutap();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal("10", Get<Text>("money").text);
    }

    [Fact]
    public void PlainRestart_ReloadsWithoutTheCoins()
    {
        Play(1);
        var control = Get<levelcontroll>("levelcontrol");
        Engine.Touch(Find("pz1"), Find("coin"));
        // levelcontrolcode's restart reloads without saving the coin, so money stays 0.
        Get<levelcontrolcode>("restart").restart();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotSame(control, Get<levelcontroll>("levelcontrol"));
        Assert.Equal(0, Money);
    }

    [Fact]
    public void Pause_FreezesAndTabsSwap()
    {
        Play(1);
        var control = Get<levelcontroll>("levelcontrol");
        control.tapmenu();
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find("settings"));
        control.tapsoundmn();
        Assert.NotNull(Find("soundmenu"));
        Assert.Null(Find("menumenu"));
        Assert.Equal(control.colors[1], Get<Image>("soundmn").color);
        Assert.Equal(control.colors[2], Find("mnmn").transform.GetChild(0).GetComponent<Image>().color);
        control.tapmnmn();
        Assert.Null(Find("soundmenu"));
        Assert.Equal(control.colors[1], Get<Image>("mnmn").color);
        Assert.Equal(control.colors[3], Get<Image>("soundmn").color);
        control.cont();
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("settings"));
    }

    [Fact]
    public void Pause_StopsMovingAndBlinkingBars()
    {
        Play(1);
        Get<levelcontroll>("levelcontrol").tapmenu();
        var moving = Find("moving bar").transform.position;
        // 500 paused frames add no time, because deltaTime is the step times timeScale 0. The
        // moving bar stays put and the blinking bar's timer never runs out.
        Engine.Frame(500);
        Assert.True(moving == Find("moving bar").transform.position);
        Assert.True(Get<CapsuleCollider>("blinking bar").enabled);
    }

    [Fact]
    public void Sound_SlidersSaveAndApply_ToggleSwitchesMusic()
    {
        Play(1);
        var control = Get<levelcontroll>("levelcontrol");
        control.slidersound1.GetComponent<Slider>().value = 1.5f;
        control.slids1();
        control.slidersound2.GetComponent<Slider>().value = 1.75f;
        control.slids2();
        Assert.Equal(1.5f, PlayerPrefs.GetFloat("sound"));
        Assert.Equal(0.5f, Get<AudioSource>("Main Camera").volume);
        Assert.Equal(0.75f, Get<AudioSource>("stickmanbot").volume);
        // The toggle swaps the icon and sets the music volume to 1, then 0, without touching the
        // saved "sound" value.
        control.soundtap();
        Assert.Equal(1.5f, PlayerPrefs.GetFloat("sound"));
        Assert.Same(control.sprites[1], control.pausm.GetComponent<Image>().sprite);
        Assert.Equal(1f, Get<AudioSource>("Main Camera").volume);
        control.soundtap();
        Assert.Same(control.sprites[0], control.pausm.GetComponent<Image>().sprite);
        Assert.Equal(0f, Get<AudioSource>("Main Camera").volume);
    }

    [Fact]
    public void CameraZoom_CyclesEasesAndStartsSaved()
    {
        Play(1);
        var zoom = Get<cameramove>("Main Camera");
        // The first tap moves to zoom 1 (size 8), saved as "numzn". One frame eases 10 to 9.96 and
        // 100 more reach about 8; three more taps go 2, 3 and back to 1.
        zoom.tapcameras();
        Assert.Equal(1, PlayerPrefs.GetInt("numzn"));
        Engine.Frame();
        Assert.Equal(9.96f, Get<Camera>("Main Camera").orthographicSize, 3);
        Engine.Frame(100);
        Assert.InRange(Get<Camera>("Main Camera").orthographicSize, 7.9f, 8.1f);
        zoom.tapcameras();
        zoom.tapcameras();
        zoom.tapcameras();
        Assert.Equal(1, zoom.numzn);

        PlayerPrefs.SetInt("numzn", 3);
        Play(1);
        // A saved zoom 3 starts the camera at zn3 = 12 straight away.
        Assert.Equal(12f, Get<Camera>("Main Camera").orthographicSize);
    }

    [Fact]
    public void Background_FonPicksTheColourPair()
    {
        Play(1);
        var background = Get<circulcontr>("spectrum");
        Assert.Equal(background.r11, Get<SimpleSpectrum>("spectrum").colorMin);
        // fon 1 picks the second pair, r21 and r22, instead of r11 and r12.
        PlayerPrefs.SetInt("fon", 1);
        Play(1);
        background = Get<circulcontr>("spectrum");
        Assert.Equal(background.r21, Get<SimpleSpectrum>("spectrum").colorMin);
        Assert.Equal(background.r22, Get<SimpleSpectrum>("spectrum").colorMax);
    }

    [Fact]
    public void MovingBar_GoesThereAndBackSpinningInItsColours()
    {
        Play(1);
        var bar = Get<dinamicbar>("moving bar");
        Assert.True(bar.GetComponent<TrailRenderer>().enabled);
        Assert.Same(bar.gradtrail, bar.GetComponent<TrailRenderer>().colorGradient);
        Assert.Equal(bar.colordinamicbar, bar.GetComponent<SpriteRenderer>().color);
        // After Play's frame, the bar has turned 1 degree.
        Assert.Equal(1f, bar.transform.rotation.eulerAngles.z, 3);
        // After 104 more frames it is still short of pos.y 9 and stor is 1; 110 frames after that
        // it has turned back (stor −1).
        Engine.Frame(104);
        Assert.Equal(1, bar.stor);
        Assert.InRange(bar.transform.position.y, 8.5f, 8.99f);
        Engine.Frame(110);
        Assert.Equal(-1, bar.stor);
    }

    [Fact]
    public void MovingBar_OneLegStops()
    {
        Play(1);
        var bar = Get<dinamicbar>("moving bar");
        // With onedv the bar makes a single trip: it stops on pos and disables itself.
        bar.onedv = true;
        Engine.Frame(110);
        Assert.False(bar.enabled);
        Assert.True(bar.pos == bar.transform.position);
    }

    [Fact]
    public void BlinkingBar_HidesShowsAndForcesARelease()
    {
        Play(1);
        Engine.Touch(Find("hand"), Find("blinking bar"));
        var bar = Get<timebar>("blinking bar");
        Assert.InRange(bar.trel, 5, 9);
        // trel is drawn between 5 and 9 seconds; frames converts it at 0.02 s each, and the 2
        // extra frames make sure that time has passed.
        int frames = (int)(bar.trel / 0.02f);
        Engine.Frame(frames + 2);
        Assert.False(bar.GetComponent<CapsuleCollider>().enabled);
        Assert.False(bar.GetComponent<SpriteRenderer>().enabled);
        // Hiding the bar forces the hand free (check true).
        Assert.True(Get<testcolliderhands>("hand").check);
        Engine.Frame(frames);
        Assert.True(bar.GetComponent<CapsuleCollider>().enabled);

        // Held and let go before it hides: the next bar grabbed is kept.
        Engine.Touch(Find("hand"), Find("blinking bar"));
        Engine.Hold(KeyCode.Space);
        Engine.Frame();
        Engine.Release(KeyCode.Space);
        Engine.Frame(frames + 2);
        Engine.Touch(Find("hand"), Find("bar"));
        Engine.Frame();
        // check false means the hand holds the plain bar: the timer of the bar let go earlier did
        // not release it.
        Assert.False(Get<testcolliderhands>("hand").check);
    }

    [Fact]
    public void Point_ColliderComesBack()
    {
        Play(1);
        var point = Get<CapsuleCollider>("point");
        point.enabled = false;
        Get<timerpoint>("point").startcor();
        // trel 2: still off at 90 frames (1.8 s), back on by 110 (2.2 s).
        Engine.Frame(90);
        Assert.False(point.enabled);
        Engine.Frame(20);
        Assert.True(point.enabled);
    }

    [Fact]
    public void Trail_GrowsWhenFastShrinksAfter()
    {
        Play(1);
        var trail = Get<trailcontroll>("trail");
        // Speed 30 for 20 frames is expected to grow the trail time to 1.05. Stopping for 10
        // frames shrinks it to 0.95, with the renderer one step behind at 0.96.
        Get<Rigidbody>("pz1").velocity = new Vector3(30, 0, 0);
        Engine.Frame(20);
        Assert.Equal(1.05f, trail.time, 3);
        Get<Rigidbody>("pz1").velocity = new Vector3(0, 0, 0);
        Engine.Frame(10);
        Assert.Equal(0.95f, trail.time, 3);
        Assert.Equal(0.96f, trail.GetComponent<TrailRenderer>().time, 3);
    }

    [Fact]
    public void TimedHide_HidesCanvasChild8()
    {
        Play(1);
        // Play's frame plus 140 is 2.82 s, under timeactive's 3 s; 20 more frames pass it.
        Engine.Frame(140);
        Assert.NotNull(Find("hint"));
        Engine.Frame(20);
        Assert.Null(Find("hint"));
    }

    [Fact]
    public void Tutorial_Closes()
    {
        Play(1);
        Get<tutorialcontr>("tutorial").tapclosetutorial();
        Assert.Null(Find("tutorial"));
    }
}
