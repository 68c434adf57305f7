/*
 * Builds each scene the Engine class loads by build index. A builder only creates objects and sets
 * fields: Engine.Load calls it with Awake held back and wakes the scripts afterwards, so every
 * value set here is in place before any Awake reads it. Objects made inactive, or placed under an
 * inactive parent, are skipped by GameObject.Find and get their Awake only once something
 * activates them. The order in which children are created fixes their indices, which the scripts
 * and tests read by position.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that Unity's scene files would hold: each scene built in code, with the names,
/// child orders, tags and field values that the scripts look up. Missing art is a blank Sprite or
/// AudioClip.
/// </summary>
public static class Scenes
{
    /// <summary>Build index 0 the menu, 1 and 2 the levels (2 without gravity), 3 the bonus level.</summary>
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        // A lambda, so every load builds fresh objects after Engine.Load has cleared the old ones.
        Engine.scenes[1] = () => Level(1, false);
        Engine.scenes[2] = () => Level(2, true);
        Engine.scenes[3] = () => Level(3, false);
    }

    public static void Menu()
    {
        var canvas = Obj("Canvas").transform;
        var menu = Add<menucontroll>("menucontroller");
        // menucontroll.Awake saves this as "levlast" and counts the "lev1".."lev2" completion
        // flags, so this value and the loop bound below go together.
        menu.levlast = 2;
        menu.money = Add<Text>("money", canvas);
        menu.shop = Obj("shop", canvas, false);
        for (int lev = 1; lev <= 2; lev++)
        {
            // Children by index: the number text is 0 and the lock is 1, as the tests read them.
            var button = Add<levelsbuttoncontr>("level " + lev, canvas);
            button.lev = lev;
            Add<Text>("number", button.transform);
            Obj("lock", button.transform, false);
        }
        Add<levbutcontrol>("play", canvas).indexlevel = 1;
        // This sits under the inactive shop, so its scripts wake only when the shop is shown; the
        // tests expect numfreeforvariable 1 to use the "fr1" flag and the entry to load build
        // index 3.
        var bonus = Add<freelevcontr>("bonus level", menu.shop.transform);
        bonus.zen = 50;
        bonus.numfreeforvariable = 1;
        bonus.numberlevelsdownload = 3;
        bonus.gameObject.AddComponent<AudioSource>();
        Add<Text>("number", bonus.transform);
        Add<Text>("zen", Obj("price", bonus.transform).transform);
    }

    public static void Level(int lev, bool antigravitu)
    {
        var camera = Obj("Main Camera");
        camera.AddComponent<Camera>().orthographicSize = 10;
        camera.AddComponent<AudioSource>();
        var zoom = camera.AddComponent<cameramove>();
        zoom.zn1 = 8;
        zoom.zn2 = 10;
        zoom.zn3 = 12;
        zoom.plusl = 2;
        zoom.minr = 0.1f;
        Obj("antigravity", Add<TextMesh>("Hard edges Text").transform, false);

        var control = Add<levelcontroll>("levelcontrol");
        // In the tests, touching this collider with pz1 is the goal.
        control.gameObject.AddComponent<Collider>();
        control.lev = lev;
        control.prize = 10;
        control.antigravitu = antigravitu;
        // The tests expect colors[1] on the selected settings tab, colors[3] on the other tab and
        // colors[2] on the other tab's label; sprites 0 and 1 are the two sound icons.
        control.sprites = new[] { new Sprite(), new Sprite() };
        control.colors = new[] { new Color(1, 1, 1), new Color(0, 0, 1), new Color(0, 0, 0), new Color(0.5f, 0.5f, 0.5f) };

        var canvas = Add<timeactive>("Canvas");
        canvas.trel = 3;
        var tabs = Obj("lookmoneytabs", canvas.transform).transform;
        control.money = Add<Text>("money", tabs);
        control.moneytextnext = Add<Text>("moneytextnext", tabs);
        Add<Text>("plusmoney", tabs, false);
        control.settings = Obj("settings", canvas.transform, false);
        control.soundmn = Tab("soundmn", control.settings.transform);
        control.mnmn = Tab("mnmn", control.settings.transform);
        control.soundmenu = Obj("soundmenu", control.settings.transform, false);
        control.menumenu = Obj("menumenu", control.settings.transform);
        control.slidersound1 = Add<Slider>("music", control.soundmenu.transform).gameObject;
        control.slidersound2 = Add<Slider>("effects", control.soundmenu.transform).gameObject;
        control.pausm = Add<Image>("sound", control.soundmenu.transform).gameObject;
        control.wingm = Obj("win", canvas.transform, false);
        control.losegm = Obj("lose", canvas.transform, false);
        var restart = Add<levelcontrolcode>("restart", canvas.transform);
        control.restartbutton = restart.restartbutton = restart.gameObject;
        Obj("controls", canvas.transform);
        Obj("fireworks", canvas.transform, false);
        Add<tutorialcontr>("tutorial", canvas.transform, false);
        // This ends up as Canvas child 8 (after lookmoneytabs, settings, win, lose, restart,
        // controls, fireworks and tutorial). It is the child the tests expect to vanish once
        // timeactive's 3 seconds pass.
        Obj("hint", canvas.transform);

        control.sound2obj = Stickman();
        Bar("bar", new Vector3(0, 5, 0));
        var spinner = Obj("spinner");
        spinner.AddComponent<ConstantForce>();
        // Set after Bar has given it type 1, marking a bar whose parent "spinner" holds the
        // ConstantForce used while the bar is held.
        Bar("spinning bar", new Vector3(6, 5, 0), spinner.transform).numbertype = 2;
        var moving = Bar("moving bar", new Vector3(12, 5, 0)).gameObject.AddComponent<dinamicbar>();
        moving.gameObject.AddComponent<TrailRenderer>();
        moving.dviz = true;
        moving.pos = new Vector3(12, 9, 0);
        moving.speed = 2;
        moving.vr = true;
        moving.speedvr = 1;
        moving.colordinamicbar = new Color(1, 0, 0);
        moving.gradtrail = new Gradient();
        Bar("blinking bar", new Vector3(18, 5, 0)).gameObject.AddComponent<timebar>().colortimebar = new Color(0, 1, 0);
        Bar("point", new Vector3(24, 5, 0)).gameObject.AddComponent<timerpoint>().trel = 2;

        // An inactive root: its children never wake and GameObject.Find skips them. Instantiate
        // copies take only the template's own active flag, so the copies do appear.
        var prefabs = Obj("prefabs", null, false).transform;
        var particle = Obj("particle", prefabs).transform;
        var spawner = Add<spawnmoneys>("spawnmoneys");
        spawner.trel = 2;
        spawner.coins = Coin("spawn coin", prefabs, particle).transform;
        // The live coin shares the template's name, but Find only ever returns this one.
        Coin("spawn coin", spawner.transform, particle);
        Coin("coin", null, particle).spawn = false;

        Add<losearea>("losearea").gameObject.AddComponent<Collider>();
        var background = Add<SimpleSpectrum>("spectrum").gameObject.AddComponent<circulcontr>();
        background.r11 = new Color(1, 0, 0);
        background.r12 = new Color(1, 1, 0);
        background.r21 = new Color(0, 0, 1);
        background.r22 = new Color(0, 1, 1);
        Add<AdManager>("admanager");
    }

    /// <summary>The ragdoll: children 0..7 are body parts, 6 holds the skins, 7 is r2r with the hand.</summary>
    static GameObject Stickman()
    {
        var man = Add<stickmanbotcontroller>("stickmanbot");
        man.gameObject.AddComponent<AudioSource>();
        var parts = new GameObject[8];
        // Every part gets a tag, a body, a collider and a hinge; the tests expect all eight bodies
        // to lose gravity on the antigravity level.
        string[] names = { "pz1", "footl", "footr", "foot2l", "foot2r", "r1r", "skins", "r2r" };
        for (int i = 0; i < 8; i++)
        {
            parts[i] = Obj(names[i], man.transform);
            parts[i].tag = "colliderwithstickmanbot";
            parts[i].AddComponent<Rigidbody>();
            parts[i].AddComponent<Collider>();
            parts[i].AddComponent<HingeJoint>();
        }
        man.pz1 = parts[0];
        man.footl = parts[1];
        man.footr = parts[2];
        man.foot2l = parts[3];
        man.foot2r = parts[4];
        man.r1r = parts[5];
        man.r2r = parts[7];
        // The tests expect body torque 50 on an arrow key while a bar is held, 100 with Z (×2) and
        // 150 while a spinning bar is held (×3), with the spinner itself getting forsebar 40.
        man.forseconstpz1 = 50;
        man.multiplierforseconst1 = 2;
        man.multiplierforseconst2 = 3;
        man.minusescore = 10;
        man.forsebar = 40;
        // Skins 2, 5 and 6 get no clip; the tests expect skin 2 to leave the camera's music empty.
        man.ml1 = new AudioClip { name = "ml1" };
        man.ml3 = new AudioClip { name = "ml3" };
        man.ml4 = new AudioClip { name = "ml4" };
        man.ml7 = new AudioClip { name = "ml7" };
        man.ml8 = new AudioClip { name = "ml8" };
        man.ml9 = new AudioClip { name = "ml9" };
        Obj("torque", parts[0].transform).AddComponent<ConstantForce>();
        Add<trailcontroll>("trail", parts[0].transform).gameObject.AddComponent<TrailRenderer>();
        for (int skin = 1; skin <= 9; skin++) { Obj("skin " + skin, parts[6].transform, false); }
        var hand = Add<testcolliderhands>("hand", parts[7].transform);
        hand.gameObject.AddComponent<Collider>();
        // The tests expect spring 20 (forsemindist) normally and 100 (forsedistmax) once r2r is
        // closer than mindist 1 to the held bar.
        hand.mindist = 1;
        hand.forsemindist = 20;
        hand.forsedistmax = 100;
        Obj("joint", hand.transform).AddComponent<SpringJoint>();
        return man.gameObject;
    }

    static barcode Bar(string name, Vector3 position, Transform parent = null)
    {
        var bar = Add<barcode>(name, parent);
        bar.numbertype = 1;
        bar.gameObject.tag = "pointtag";
        bar.transform.position = position;
        bar.gameObject.AddComponent<Rigidbody>();
        bar.gameObject.AddComponent<CapsuleCollider>();
        bar.gameObject.AddComponent<SpriteRenderer>();
        return bar;
    }

    static coincontr Coin(string name, Transform parent, Transform particle)
    {
        var coin = Add<coincontr>(name, parent);
        coin.gameObject.AddComponent<Collider>();
        coin.zen = 5;
        coin.spawn = true;
        coin.particle = particle;
        coin.soundgetmoney = new AudioClip();
        return coin;
    }

    static GameObject Tab(string name, Transform parent)
    {
        var tab = Add<Image>(name, parent);
        Add<Image>("label", tab.transform);
        return tab.gameObject;
    }

    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        // The parent is set before SetActive, so activeInHierarchy is already right when
        // SetActive(true) calls Engine.Wake. Wake returns at once while Engine.Load is still
        // building.
        gameObject.transform.SetParent(parent);
        gameObject.SetActive(active);
        return gameObject;
    }
}
