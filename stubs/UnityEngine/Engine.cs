// Stand-in for the Unity engine's API, written from this project's callers: the frame loop, scenes,
// time, input, PlayerPrefs and the log. Engine is the host's side, which the engine itself would drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the stand-in: it registers scenes, runs frames and reports touches.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour target, string method, double due, int frame)> invokes =
            new List<(MonoBehaviour, string, double, int)>();
        static string sceneToLoad;
        static KeyCode? keyPressed;
        internal static KeyCode? keyDown;

        public static string Scene { get; private set; }
        public static double GameTime { get; private set; }
        public static int FrameCount { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

        public static void RegisterScene(string name, Action builder) => scenes[name] = builder;

        /// <summary>The key reads as down during the next frame only.</summary>
        public static void PressKey(KeyCode key) => keyPressed = key;

        /// <summary>One frame: time moves on by seconds × timeScale, then Start, Update, due Invokes and a requested load.</summary>
        public static void Frame(float seconds)
        {
            FrameCount++;
            GameTime += seconds * Time.timeScale;
            keyDown = keyPressed;
            keyPressed = null;
            EachRunning(b => { if (!b.started) { b.started = true; Send(b, "Start"); } });
            EachRunning(b => { if (b.started) Send(b, "Update"); });
            RunInvokes();
            keyDown = null;
            if (sceneToLoad != null) LoadRequested();
        }

        /// <summary>The physics' report: OnTriggerEnter on obj's scripts with other's collider, when both are active.</summary>
        public static bool Touch(GameObject obj, GameObject other)
        {
            var collider = other.GetComponent<Collider>();
            if (!Alive(obj) || !Alive(other) || collider == null) return false;
            foreach (var script in obj.components.OfType<MonoBehaviour>().ToArray())
                Send(script, "OnTriggerEnter", collider);
            return true;
        }

        internal static void RequestLoad(string name)
        {
            if (scenes.ContainsKey(name)) sceneToLoad = name;
            else Console.WriteLine("Scene '" + name + "' couldn't be loaded: no scene of that name is registered");
        }

        static void LoadRequested()
        {
            Scene = sceneToLoad;
            sceneToLoad = null;
            // Removed objects get no OnDisable or OnDestroy here, which Unity sends when a scene
            // load destroys them.
            foreach (var gameObject in objects.Where(o => !o.kept).ToArray()) Remove(gameObject);
            Console.WriteLine("[scene " + Scene + "]");
            scenes[Scene]();
        }

        internal static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            invokes.RemoveAll(i => i.target.gameObject == gameObject);
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay) =>
            invokes.Add((target, method, GameTime + delay, FrameCount));

        static void RunInvokes()
        {
            while (true)
            {
                var due = invokes.Where(i => i.frame < FrameCount && i.due <= GameTime + 1e-4).OrderBy(i => i.due).ToList();
                if (due.Count == 0) return;
                invokes.Remove(due[0]);
                Send(due[0].target, due[0].method);
            }
        }

        /// <summary>Awake when a script first comes alive on an active object, then OnEnable.</summary>
        internal static void Wake(Component component)
        {
            if (!(component is MonoBehaviour script)) return;
            if (!script.awoken)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            if (script.enabled && Alive(script.gameObject)) Send(script, "OnEnable");
        }

        static bool Alive(GameObject gameObject) => !gameObject.destroyed && gameObject.activeSelf;

        static void EachRunning(Action<MonoBehaviour> call)
        {
            foreach (var script in objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
                if (Alive(script.gameObject) && script.enabled) call(script);
        }

        /// <summary>Calls the method so named, private ones too unless publicOnly; false when there is none.</summary>
        internal static bool Send(Component target, string method, params object[] args) => Call(target, method, false, args);

        internal static bool Call(Component target, string method, bool publicOnly, object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | (publicOnly ? 0 : BindingFlags.NonPublic);
            var found = target.GetType().GetMethods(flags)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            if (found == null) return false;
            try
            {
                found.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + method + ")");
            }
            return true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Delete is defined, so the example's key command refuses any other key name; Unity's
        /// KeyCode covers the whole keyboard.
        /// </summary>
        Delete = 127
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestLoad(name);
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The host's click delivery: a button calls a public method by name on its object's scripts.</summary>
    public static class Click
    {
        public static bool Send(GameObject target, string method, params object[] args)
        {
            bool found = false;
            foreach (Component component in target.components.ToArray())
                found |= Engine.Call(component, method, true, args);
            return found;
        }
    }
}
