/*
 * Plays one scripted session and prints what the screen would show after each step. Engine.Load
 * runs only Awake, so a Frame follows before anything is read. A requested scene change happens at
 * the end of a frame, so each switch is followed by two frames: one swaps the scene and one runs
 * the new scene's Start and Update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The start: does Unity's part by hand. It loads the menu and plays once the way a player would,
// through keys, contacts and the methods that UI buttons call, and prints what the screen shows.
Scenes.Register();
Engine.Load(0);
Engine.Frame();
Console.WriteLine("menu: money " + Get<Text>("money").text + ", level 2 " + (Find("lock") == null ? "open" : "locked"));

Get<levelsbuttoncontr>("level 1").levopen();
Engine.Frame(2);
Console.WriteLine("scene " + Application.loadedLevel + ": \"" + Get<TextMesh>("Hard edges Text").text + "\", money "
    + Get<Text>("money").text + ", tutorial " + (Find("tutorial") == null ? "hidden" : "shown"));
Get<tutorialcontr>("tutorial").tapclosetutorial();

Engine.Touch(Find("hand"), Find("bar"));
Engine.Frame();
var joint = Get<SpringJoint>("joint");
Console.WriteLine("hand grabs " + joint.connectedBody.gameObject.name + ", spring " + joint.spring);

var torque = Get<ConstantForce>("torque");
foreach (var key in new[] { KeyCode.LeftArrow, KeyCode.RightArrow })
{
    Engine.Hold(key);
    Engine.Frame(10);
    Console.WriteLine(key + " held: body torque " + torque.torque.z + ", legs to " + Get<HingeJoint>("footr").spring.targetPosition + " degrees");
    Engine.Release(key);
    // This frame is where Update sees GetKeyUp for the key just let go; released keys are
    // forgotten when the frame ends.
    Engine.Frame();
}

// Space is held for exactly one frame, which the tests show is enough for the hand to let go.
Engine.Hold(KeyCode.Space);
Engine.Frame();
Engine.Release(KeyCode.Space);
Console.WriteLine("Space: hand " + (Get<testcolliderhands>("hand").check ? "free" : "holding"));

Engine.Touch(Find("pz1"), Find("coin"));
Console.WriteLine("coin: " + Get<Text>("plusmoney").text + ", coin " + (Find("coin") == null ? "gone" : "still there"));

Engine.Touch(Find("pz1"), Find("levelcontrol"));
Console.WriteLine("goal: win panel " + (Find("win") == null ? "hidden" : "shown") + ", prize " + Get<Text>("moneytextnext").text
    + ", money " + PlayerPrefs.GetInt("money"));

Get<levelcontroll>("levelcontrol").nextlev();
Engine.Frame(2);
Console.WriteLine("scene " + Application.loadedLevel + ": \"" + Get<TextMesh>("Hard edges Text").text + "\", antigravity mark "
    + (Find("antigravity") == null ? "hidden" : "shown") + ", gravity " + (Get<Rigidbody>("pz1").useGravity ? "on" : "off"));

Engine.Touch(Find("pz1"), Find("losearea"));
Console.WriteLine("lose area: lose panel " + (Find("lose") == null ? "hidden" : "shown"));

Get<levelcontroll>("levelcontrol").menutap();
Engine.Frame(2);
Console.WriteLine("menu: money " + Get<Text>("money").text + ", level 2 " + (Find("lock") == null ? "open" : "locked"));

static GameObject Find(string name) => GameObject.Find(name);
// Throws a NullReferenceException if no active object has that name.
static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
