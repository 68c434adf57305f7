// Plain stand-in for Unity's player loop, not the engine: the program hands it a scene builder per
// build index, loads a scene, steps frames, holds and releases keys and says which objects touch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scene builders by build index; a builder sets the fields before Awake runs.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        internal static int loaded, pending = -1;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static float time;
        static bool building;

        /// <summary>Drops the scene's objects, builds scene index, then Awake for all its objects.</summary>
        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            pending = -1;
            loaded = index;
            building = true;
            scenes[index]();
            building = false;
            Wake();
        }

        /// <summary>Runs frames: Start, FixedUpdate (not while timeScale is 0), Update, coroutines, then a pending load.</summary>
        public static void Frame(int count = 1, float step = 0.02f)
        {
            for (int n = 0; n < count; n++)
            {
                Time.deltaTime = step * Time.timeScale;
                time += Time.deltaTime;
                foreach (var script in Scripts().Where(s => !s.started)) { script.started = true; Call(script, "Start"); }
                if (Time.timeScale > 0) { foreach (var script in Scripts()) { Call(script, "FixedUpdate"); } }
                foreach (var script in Scripts()) { Call(script, "Update"); }
                foreach (var (owner, routine, until) in routines.ToList())
                {
                    if (owner.gameObject.activeInHierarchy && time < until - 1e-4f) { continue; }
                    routines.Remove((owner, routine, until));
                    if (owner.gameObject.activeInHierarchy) { Run(owner, routine); }
                }
                released.Clear();
                if (pending >= 0) { Load(pending); }
            }
        }

        public static void Hold(KeyCode key) => held.Add(key);

        public static void Release(KeyCode key)
        {
            held.Remove(key);
            released.Add(key);
        }

        /// <summary>Both objects' scripts get OnTriggerEnter with the other's collider, while both are active and both colliders enabled.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            if (!a.activeInHierarchy || !b.activeInHierarchy || !colliderA.enabled || !colliderB.enabled) { return; }
            foreach (var script in a.components.OfType<MonoBehaviour>().ToList()) { Call(script, "OnTriggerEnter", colliderB); }
            foreach (var script in b.components.OfType<MonoBehaviour>().ToList()) { Call(script, "OnTriggerEnter", colliderA); }
        }

        internal static void Wake()
        {
            if (building) { return; }
            foreach (var script in Scripts(false).Where(s => !s.awoken)) { script.awoken = true; Call(script, "Awake"); }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) { routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0))); }
        }

        internal static void Remove(GameObject gameObject)
        {
            gameObject.active = false;
            objects.Remove(gameObject);
            foreach (var child in gameObject.transform.children) { Remove(child.gameObject); }
        }

        static List<MonoBehaviour> Scripts(bool enabledOnly = true) => objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled || !enabledOnly).ToList();

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            if (!script.gameObject.activeInHierarchy) { return; }
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
