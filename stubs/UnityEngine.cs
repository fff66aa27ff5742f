// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events): only the
// members that the game's scripts and the example call. No scenes, frames or rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Component> live = new List<Component>();
        internal bool destroyed;

        // False for null or destroyed objects, as in the engine.
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static T FindObjectOfType<T>() where T : Object => live.OfType<T>().FirstOrDefault();

        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            foreach (var c in live.FindAll(c => c.gameObject == obj))
            {
                c.destroyed = true;
                live.Remove(c);
            }
        }

        // No scene is ever loaded here, so there is nothing to keep the object through.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform
    {
        public Vector3 localScale = Vector3.one;
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        // As the engine does: creates the script, runs its Awake and, unless Awake destroyed it, its Start.
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            LoadScene(c);
            return c;
        }

        // The stand-in's own way to load a scene as the engine does: every script is in place before
        // the first Awake runs, and every Awake runs before the first Start.
        public static void LoadScene(params Component[] scene)
        {
            live.AddRange(scene);
            foreach (var c in scene) Call(c, "Awake");
            foreach (var c in scene) if (c) Call(c, "Start");
        }

        static void Call(Component c, string method)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine to its end at once, waiting out each realtime wait.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is WaitForSecondsRealtime wait) Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
            }
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 one => new Vector3(1f, 1f, 1f);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float time => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;

        public void AddListener(Action call) { calls += call; }

        public void Invoke() { calls?.Invoke(); }
    }
}
