// Stand-in for the Unity engine, which can't run here: the objects, components and frame loop that
// the game's scripts use, plus Host, through which the example and the tests play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Unity's truth test: a null or destroyed object is false and == null.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        // Copies the object of a GameObject or Transform, with its components and their field values.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject or a Transform is handled here. Unity also takes any other
            // component, copying its GameObject and returning the matching component of the copy.
            GameObject copia = original is Transform t ? t.gameObject.Copy() : (original as GameObject).Copy();
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return original is Transform ? copia.transform as T : copia as T;
        }

        // Gone at the end of the frame, or once t seconds have passed.
        public static void Destroy(Object obj, float t = 0) => Host.destroys.Add((obj, Time.time + t));

        internal virtual void Kill() => destroyed = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        // Host: a prefab is made outside the scene (inScene false), so it runs no frame.
        public GameObject(string name = "GameObject", bool inScene = true)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Host.scene.Add(this);
        }

        // A script added to an active object gets OnEnable and Start in the next frame, as a
        // loaded scene's do; its fields can be set before then.
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                if (value) { b.awake = true; b.Message("OnEnable"); }
                else if (b.awake) { b.awake = false; b.Message("OnDisable"); }
            }
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// A tag that no object uses, even one that is not defined, gives an empty array here,
        /// unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.scene.Where(g => g.activeSelf && g.tag == tag).ToArray();

        internal GameObject Copy()
        {
            GameObject copia = (GameObject)MemberwiseClone();
            // Components are copied field by field here, so a field that points to another
            // component of the original still points there in the copy. Unity instead points such
            // references at the copy's own objects.
            copia.components = components.Select(c => c.Clone(copia)).ToList();
            copia.transform = copia.GetComponent<Transform>();
            Host.scene.Add(copia);
            return copia;
        }

        internal override void Kill()
        {
            // Destroying sends no OnDisable or OnDestroy to the object's scripts here, unlike
            // Unity, which calls both.
            destroyed = true;
            components.ForEach(c => c.Kill());
            Host.scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Calls the method of that name, public or not, on each script of the object.
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently here, whereas Unity's SendMessage by
            // default logs an error.
            foreach (MonoBehaviour b in gameObject.components.OfType<MonoBehaviour>().ToList()) b.Message(methodName, value);
        }

        internal Component Clone(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            if (c is MonoBehaviour b) b.awake = b.started = false;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));

        // Runs to the first yield now; WaitForSeconds and null resume it in a later frame.
        public void StartCoroutine(IEnumerator routine)
        {
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator or an
            // AsyncOperation, resumes after one frame here, while Unity waits for those to finish.
            if (routine.MoveNext()) Host.coroutines.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal void Message(string name, params object[] args) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    /// <summary>The host's part: the one scene and the frame loop that calls the scripts by name.</summary>
    public static class Host
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();

        static bool Running(MonoBehaviour b) => b && b.gameObject.activeSelf;

        static void Call(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour b in scripts.Where(Running)) b.Message(message);
        }

        /// <summary>Advances one frame of deltaTime seconds.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var pendientes = coroutines.Where(c => c.due <= Time.time).ToList();
            var scripts = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in scripts.Where(Running))
            {
                // No Awake message is ever sent here, unlike Unity, which calls Awake before
                // OnEnable.
                if (!b.awake) { b.awake = true; b.Message("OnEnable"); }
                if (!b.started && Running(b)) { b.started = true; b.Message("Start"); }
            }
            Call(scripts, "Update");
            coroutines.RemoveAll(c => !Running(c.owner));
            foreach (var c in pendientes)
                if (coroutines.Remove(c) && Running(c.owner)) c.owner.StartCoroutine(c.routine);
            Call(scripts, "LateUpdate");
            foreach (var i in invokes.Where(i => i.due <= Time.time).ToList())
                if (invokes.Remove(i) && i.owner) i.owner.Message(i.method);
            SceneManager.loading?.Step(deltaTime);
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
                if (destroys.Remove(d)) d.obj.Kill();
            Input.down.Clear();
        }

        internal static void EndScene()
        {
            scene.ToList().ForEach(g => g.Kill());
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
        }

        /// <summary>Starts afresh: no scene, time 0, no input, saved values or loads, a new Android activity.</summary>
        public static void Reset()
        {
            EndScene();
            Time.time = Time.deltaTime = 0;
            PlayerPrefs.ints.Clear();
            Input.touches = new Touch[0];
            Input.down.Clear();
            SceneManager.loadedScene = null;
            SceneManager.loading = null;
            AndroidJavaClass.currentActivity = new AndroidJavaObject("android.app.Activity");
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();
        public static int Range(int min, int max) => azar.Next(min, max);
        public static float Range(float min, float max) => min + (float)azar.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        // Host: the touches and pointer position of the frames to come.
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>Host: the key goes down in the next frame only.</summary>
        public static void PressKey(KeyCode key) => down.Add(key);
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum TouchPhase { Began, Moved, Ended }

    public enum KeyCode { F }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Rigidbody2D : Component { }

    public class Collider2D : Behaviour { }

    public class Texture2D : Object { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
}
