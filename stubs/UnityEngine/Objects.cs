// Stand-in for the Unity engine's API, written from this project's callers: objects, components and
// the calls the engine makes into scripts. It is not the engine: no rendering, physics or assets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>A destroyed object leaves the scene at once, with its pending Invokes.</summary>
        public static void Destroy(Object obj)
        {
            // Unity destroys after the current Update loop and also removes components passed
            // here; this stub removes a GameObject at once and ignores other objects.
            if (obj is GameObject gameObject) Engine.Remove(gameObject);
        }

        /// <summary>An active copy named "name(Clone)" at the position, with copies of its components.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            // The clone here is always active and ignores rotation, while Unity's clone keeps the
            // original's active state and takes the rotation.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            foreach (Component component in source.components.Skip(1).ToArray())
                copy.Attach((Component)component.MemberwiseClone());
            return (T)(Object)copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject gameObject) gameObject.kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform { get; }
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) foreach (Component component in components.ToArray()) Engine.Wake(component);
        }

        public T AddComponent<T>() where T : Component => (T)Attach(Activator.CreateInstance<T>());

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (active) Engine.Wake(component);
            return component;
        }

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method once the delay has passed in game time, at the earliest next frame.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider : Component
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };
    }
}
