// A plain stand-in for the Unity engine, which these machines lack: not Unity, only the members
// this project and its example call, plus Engine, the frame loop that Unity would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// As in Unity, an object of a cleared scene compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object b && this == b;
        public override int GetHashCode() => base.GetHashCode();

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform;
        public GameObject gameObject => this;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// Unity runs Awake on a new component of an active object inside AddComponent; this stub
        /// leaves Awake to the next Engine.Frame, so fields that Awake sets stay unset until then.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Transform parent;
        List<Transform> children = new List<Transform>();
        /// <summary>
        /// Unity's localScale is a Vector3; this stub keeps only x and y.
        /// </summary>
        public Vector2 localScale = new Vector2(1, 1);
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Unity accepts a null parent and moves the object to the scene root; here a null parent
        /// throws on the Add to its children.
        /// </summary>
        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        /// <summary>
        /// Runs the routine to its first yield now and on at the end of each frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unity returns a Coroutine and resumes each routine by what it yielded, such as a
            // wait of some seconds; this stub returns nothing and resumes every routine once a
            // frame, whatever it yields.
            if (routine.MoveNext()) Engine.endOfFrame.Add(routine);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class WaitForEndOfFrame { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>
        /// The device's stand-in: the clip's name goes to standard output.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    /// <summary>
    /// Kept in memory and written by Save to a plain text file in the working directory, one
    /// key=value a line, which is read back at first use.
    /// </summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        internal static Dictionary<string, string> values;
        static Dictionary<string, string> all => values ??= File.Exists(file)
            ? File.ReadLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static void SetInt(string key, int value) => all[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => all[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => all[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => all.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => all.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => all.TryGetValue(key, out string v) ? v : defaultValue;
        public static void Save() => File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
    }

    /// <summary>
    /// The host's part: Frame runs one frame, keys holds the keys pressed, quit tells that
    /// Application.Quit was called, Clear drops the scene as a new run would.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<IEnumerator> endOfFrame = new List<IEnumerator>();
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool quit;

        public static void Frame()
        {
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); }
            foreach (MonoBehaviour b in live.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in live.Where(b => b.gameObject.activeInHierarchy)) Call(b, "Update");
            List<IEnumerator> waiting = endOfFrame;
            endOfFrame = new List<IEnumerator>();
            foreach (IEnumerator routine in waiting) if (routine.MoveNext()) endOfFrame.Add(routine);
        }
        static void Call(MonoBehaviour b, string method)
        {
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
        }

        public static void Clear()
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            endOfFrame.Clear();
            keys.Clear();
            quit = false;
            PlayerPrefs.values = null;
        }
    }
}

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
