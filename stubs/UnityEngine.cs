// Plain stand-in for the part of Unity's API that the game's scripts call. Unity is a whole engine
// and is not rebuilt: there is no physics, rendering or audio here; objects keep the values the
// scripts give them, and Engine.cs plays the player loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies the original's object tree with its components and their field values.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Copy(original as GameObject ?? (original as Component).gameObject);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake();
            return (T)(original is Transform ? (Object)copy.transform : copy);
        }

        static GameObject Copy(GameObject original)
        {
            // The copied root keeps the original's name; Unity appends "(Clone)" to it.
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var component in original.components.Skip(1))
            {
                // This is a shallow copy: cloned scripts still point at the original's objects,
                // whereas Unity redirects references inside the copied tree to the copies.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) { script.awoken = script.started = false; }
                copy.components.Add(clone);
            }
            foreach (var child in original.transform.children) { Copy(child.gameObject).transform.SetParent(copy.transform); }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // This stub removes at once and takes only a GameObject; Unity's Destroy also takes
            // components and waits until after the current Update loop.
            var gameObject = (GameObject)obj;
            gameObject.transform.SetParent(null);
            Engine.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value) { Engine.Wake(); }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain value: children stay put when their parent moves, unlike in Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Run(this, routine);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var way = target - current;
            var distance = way.magnitude;
            return distance <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / distance);
        }

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        // Equal within Unity's tolerance (squared distance below 1e-10).
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    /// <summary>A rotation kept as Euler angles in degrees, applied Z, then X, then Y, as in Unity.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) =>
            new Quaternion { eulerAngles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
        static float Half(float degrees, Func<double, double> f) => (float)f(degrees * Math.PI / 360);

        public float x => Half(eulerAngles.y, Math.Cos) * Half(eulerAngles.x, Math.Sin) * Half(eulerAngles.z, Math.Cos)
            + Half(eulerAngles.y, Math.Sin) * Half(eulerAngles.x, Math.Cos) * Half(eulerAngles.z, Math.Sin);
        public float y => Half(eulerAngles.y, Math.Sin) * Half(eulerAngles.x, Math.Cos) * Half(eulerAngles.z, Math.Cos)
            - Half(eulerAngles.y, Math.Cos) * Half(eulerAngles.x, Math.Sin) * Half(eulerAngles.z, Math.Sin);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Gradient { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
    }

    public class Collider : Component { public bool enabled = true; }
    public class CapsuleCollider : Collider { }

    public struct JointSpring { public float spring, damper, targetPosition; }

    public class HingeJoint : Component
    {
        public bool useSpring;
        public JointSpring spring;
    }

    public class SpringJoint : Component
    {
        public Rigidbody connectedBody;
        public Vector3 connectedAnchor, anchor;
        public float spring;
        public bool autoConfigureConnectedAnchor = true;
    }

    public class ConstantForce : Behaviour { public Vector3 torque; }
    public class Camera : Behaviour { public float orthographicSize = 5; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only flags the source as playing, and nothing clears the flag; in Unity, isPlaying turns
        /// false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        /// <summary>Plays from a new "One shot audio" object, as Unity does.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            // This object is never removed; Unity destroys it after the clip.
            var source = new GameObject("One shot audio").AddComponent<AudioSource>();
            source.transform.position = position;
            source.clip = clip;
            source.volume = volume;
            source.Play();
        }
    }

    public class TrailRenderer : Behaviour
    {
        public float time;
        public Gradient colorGradient;
    }

    public class SpriteRenderer : Behaviour { public Color color = new Color(1, 1, 1); }
    public class TextMesh : Component { public string text; }

    /// <summary>Saved values, in memory for the run. Ints and floats are kept apart as in Unity.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only; Unity keeps PlayerPrefs between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { Space, LeftArrow, RightArrow, X, Z }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.released.Contains(key);
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void LoadLevel(int index) => Engine.pending = index;
        public static int loadedLevel => Engine.loaded;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int RandomRange(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    // Only imported by the scripts; nothing in it is used.
    public static class SceneManager { }
}
