// Stand-in of the game engine (not the engine itself): the scene, the life cycle of its scripts and the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    internal static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string activeScene = "Untitled", sceneToLoad;
        internal static double time, fixedTime;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Add(GameObject gameObject)
        {
            gameObject.inScene = true;
            objects.Add(gameObject);
            foreach (Transform child in gameObject.transform.children) Add(child.gameObject);
        }

        internal static GameObject Instantiate(GameObject original, Transform parent, Vector3 position, Quaternion rotation)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = Copy(original, copies);
            // References inside the copied hierarchy point at the copies, as they do in the original.
            foreach (Component component in copies.Values.OfType<Component>()) Remap(component, copies);
            copy.transform.Attach(parent);
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            Add(copy);
            Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(original.name, false) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (Transform child in original.transform.children.ToList())
                Copy(child.gameObject, copies).transform.Attach(copy.transform);
            return copy;
        }

        static void Remap(Component component, Dictionary<object, object> copies)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(component) is Object value && copies.TryGetValue(value, out object copy))
                        field.SetValue(component, copy);
        }

        /// <summary>Awakes each script that has come alive on this object and its children.</summary>
        internal static void Wake(GameObject gameObject)
        {
            if (!gameObject.live) return;
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (script.awoken) continue;
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (Transform child in gameObject.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            Type type = script.GetType();
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
                methods[(type, methodName)] = method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently. Unity's SendMessage by default logs an error
            // when no script on the object has the method.
            if (method == null) return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Frame(float deltaTime)
        {
            time += deltaTime;
            Time.deltaTime = deltaTime;
            // Bodies move once per frame by the whole deltaTime, before any script runs. Unity
            // moves them in fixed steps, after each FixedUpdate.
            foreach (Rigidbody body in objects.Where(o => o.live).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
                body.transform.position = body.transform.position + body.velocity * deltaTime;

            List<MonoBehaviour> scripts = objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started).ToList())
                if (script.enabled && script.gameObject.live)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            void CallStarted(string methodName)
            {
                foreach (MonoBehaviour script in scripts)
                    if (script.started && script.enabled && script.gameObject.live) Call(script, methodName);
            }
            // FixedUpdate runs once for each whole physics step of 0.02 s that game time has passed.
            for (; fixedTime + .02 <= time; fixedTime += .02) CallStarted("FixedUpdate");
            CallStarted("Update");
            foreach (MonoBehaviour script in scripts)
                foreach (Invocation invocation in script.invocations.ToList())
                    while (script.gameObject.live && invocation.next <= time)
                    {
                        invocation.next += invocation.rate;
                        Call(script, invocation.methodName);
                    }

            // Destroyed objects get no OnDisable or OnDestroy call here, unlike Unity.
            foreach (GameObject gameObject in destroyed.ToList()) Remove(gameObject);
            destroyed.Clear();
            if (sceneToLoad != null)
            {
                foreach (GameObject gameObject in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Remove(gameObject);
                // Only the scene's name changes and none of the new scene's objects are created,
                // unlike Unity, which loads them.
                activeScene = sceneToLoad;
                sceneToLoad = null;
            }
        }

        static void Remove(GameObject gameObject)
        {
            gameObject.inScene = false;
            objects.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children.ToList()) Remove(child.gameObject);
            if (gameObject.transform.parent != null && gameObject.transform.parent.gameObject.inScene) gameObject.transform.Attach(null);
        }
    }
}
