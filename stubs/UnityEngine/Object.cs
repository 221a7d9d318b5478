// Stand-in of the game engine (not the engine itself): objects, game objects and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)World.Instantiate((GameObject)(Object)original, null, position, rotation);
        }

        /// <summary>The copy keeps the original's local pose under the parent, so a prefab at the origin stands at the parent's position.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = (GameObject)(Object)original;
            return (T)(Object)World.Instantiate(source, parent, source.transform.localPosition, source.transform.localRotation);
        }

        /// <summary>Takes effect at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) World.destroyed.Add(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, inScene;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform(this);
            if (inScene) World.Add(this);
        }

        /// <summary>Active itself and through all its parents, in the scene.</summary>
        internal bool live => inScene && activeSelf && (transform.parent == null || transform.parent.gameObject.live);

        public void SetActive(bool value)
        {
            activeSelf = value;
            World.Wake(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            World.Wake(this);
            return component;
        }

        /// <summary>Calls the method of that name, private or public, on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                World.Call(script, methodName, value);
        }

        /// <summary>Finds an active object by its name, or by a path of names such as "A/B/C".</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return World.objects.FirstOrDefault(o => o.live && HasPath(o.transform, path));
        }

        static bool HasPath(Transform transform, string[] path)
        {
            for (int i = path.Length - 1; i >= 0; i--, transform = transform.parent)
                if (transform == null || transform.gameObject.name != path[i]) return false;
            return true;
        }

        public static GameObject FindGameObjectWithTag(string tag) => World.objects.FirstOrDefault(o => o.live && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => World.objects.Where(o => o.live && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Invocation> invocations = new List<Invocation>();

        /// <summary>Calls the method of that name after time seconds of game time, then every repeatRate seconds.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Invocation { methodName = methodName, next = World.time + time, rate = repeatRate });
        }

        public static void print(object message) => Console.WriteLine(message);

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            copy.invocations = new List<Invocation>();
            return copy;
        }
    }

    internal class Invocation
    {
        public string methodName;
        public double next, rate;
    }
}
