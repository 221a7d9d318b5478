// Stand-in of the game engine (not the engine itself): cameras, physics, sound, animation, renderers, texts and the mouse.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A plain orthographic camera, 10 units high on a 1920 by 1080 pixel screen.</summary>
    public class Camera : Behaviour
    {
        const float halfHeight = 5f, screenWidth = 1920f, screenHeight = 1080f, halfWidth = halfHeight * screenWidth / screenHeight;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main => World.objects.Where(o => o.live && o.tag == "MainCamera")
            .SelectMany(o => o.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(local.x / (2 * halfWidth) + .5f, local.y / (2 * halfHeight) + .5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 local = new Vector3((position.x / screenWidth - .5f) * 2 * halfWidth, (position.y / screenHeight - .5f) * 2 * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }
    }

    public static class Input
    {
        internal static bool leftButton;

        /// <summary>
        /// Only button 0 is read in this stub, while Unity also reports the right and middle
        /// buttons (1 and 2).
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && leftButton;

        public static Vector3 mousePosition { get; internal set; }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest hit on the colliders of active objects, each a box at its position sized by its scale.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (Collider collider in World.objects.Where(o => o.live).SelectMany(o => o.components.OfType<Collider>()))
                if (Enters(ray, collider.transform.position, collider.transform.localScale * .5f, out float distance) && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.point = ray.origin + ray.direction * distance;
                }
            return nearest < float.PositiveInfinity;
        }

        static bool Enters(Ray ray, Vector3 center, Vector3 half, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            distance = 0;
            for (int axis = 0; axis < 3; axis++)
            {
                float low = center[axis] - Math.Abs(half[axis]), high = center[axis] + Math.Abs(half[axis]);
                float origin = ray.origin[axis], direction = ray.direction[axis];
                if (Math.Abs(direction) < 1e-9f)
                {
                    if (origin < low || origin > high) return false;
                    continue;
                }
                float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            // A ray that starts inside a box does not hit it.
            distance = near;
            return near > 0;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>A body of mass 1 without gravity: its position follows its velocity each frame.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>A source plays its clip from Play until Stop.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// In this stub isPlaying stays true until Stop, whatever the clip's length or loop
        /// setting. Unity clears it when a non-looping clip finishes.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();

        /// <summary>
        /// Speed is only stored here and changes nothing, while in Unity it scales how fast the
        /// Animator plays.
        /// </summary>
        public float speed { get; set; } = 1;

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.integers = new Dictionary<string, int>(integers);
            return copy;
        }
    }

    public class SkinnedMeshRenderer : Behaviour
    {
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
