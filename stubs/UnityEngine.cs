// Stand-in for the Unity engine: only the API that the scripts and the example call, plus the scene,
// the frame loop and the input setters that the engine owns (Engine, Input.held). It is not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies the prefab and its components into the scene at that place, then calls their Awake.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in original.components)
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.SendMessage("Awake", null);
            return copy;
        }

        /// <summary>Removes the object at the end of the frame, or once t seconds of game time have passed.</summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            int due = Time.frameCount + (int)Math.Round(t / Time.fixedDeltaTime);
            Engine.dying[obj] = Math.Min(due, Engine.dying.GetValueOrDefault(obj, int.MaxValue));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag).ToArray();

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>On an object in the scene the new component's Awake runs at once; prefabs get no messages.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (Engine.scene.Contains(this))
                Engine.Call(c, "Awake", null);
            return c;
        }

        /// <summary>Calls the message of that name on each MonoBehaviour that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList())
                Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 up => rotation.u;
        public Vector3 forward => rotation.f;
    }

    /// <summary>The engine's part, for the host: the scene, prefabs and the frame step.</summary>
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static Dictionary<GameObject, int> dying = new Dictionary<GameObject, int>();

        public static IReadOnlyList<GameObject> Objects => scene;

        public static void NewScene()
        {
            scene.Clear();
            dying.Clear();
            Time.frameCount = 0;
            Input.held = new HashSet<KeyCode>();
            Input.mousePosition = new Vector3(0, 0, 0);
        }

        /// <summary>A GameObject kept out of the scene: not found, not updated, sent no messages.</summary>
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            GameObject prefab = new GameObject(name) { tag = tag };
            scene.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// One frame with these keys held: Start for components not started yet, FixedUpdate and a
        /// physics step, Update, then the due destroys. Destroys asked for between frames go first.
        /// </summary>
        public static void Frame(params KeyCode[] keys)
        {
            Input.last = Input.held;
            Input.held = new HashSet<KeyCode>(keys);
            Sweep();
            List<GameObject> objects = scene.ToList();
            List<MonoBehaviour> behaviours = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start", null);
            }
            foreach (MonoBehaviour b in behaviours)
                Call(b, "FixedUpdate", null);
            foreach (Rigidbody2D rb in objects.Select(g => g.GetComponent<Rigidbody2D>()).Where(rb => rb != null))
                rb.transform.position += rb.velocity * Time.fixedDeltaTime;
            foreach (MonoBehaviour b in behaviours)
                Call(b, "Update", null);
            Time.frameCount++;
            Sweep();
        }

        static void Sweep()
        {
            foreach (KeyValuePair<GameObject, int> d in dying.Where(d => d.Value <= Time.frameCount).ToList())
            {
                scene.Remove(d.Key);
                dying.Remove(d.Key);
            }
        }

        internal static void Call(Component c, string message, object value)
        {
            MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;
        public static float time => frameCount * fixedDeltaTime;
    }

    public enum KeyCode { A, D, S, W, Alpha1, Alpha2, Alpha3, Alpha4, Mouse0 }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();
        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
    }

    public class Camera
    {
        public static Camera main = new Camera();

        /// <summary>Screen and world agree 1:1 in x and y.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Rigidbody2D : Component
    {
        public Vector3 velocity;

        /// <summary>Force over one physics step on a mass of 1.</summary>
        public void AddForce(Vector3 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }

    public class Collider2D : Component
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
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

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public override string ToString() => FormattableString.Invariant($"({x + 0f:F2}, {y + 0f:F2}, {z + 0f:F2})");
    }

    /// <summary>A rotation, kept as the rotated right, up and forward axes rather than x, y, z, w.</summary>
    public struct Quaternion
    {
        internal Vector3 r, u, f;

        public static Quaternion identity => new Quaternion { r = new Vector3(1, 0, 0), u = new Vector3(0, 1, 0), f = new Vector3(0, 0, 1) };

        /// <summary>Forward along forward, up as near upwards as that allows; identity when either is zero or they are parallel.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 right = Vector3.Cross(upwards, forward).normalized;
            if (right.magnitude == 0)
                return identity;
            Vector3 f = forward.normalized;
            return new Quaternion { r = right, u = Vector3.Cross(f, right), f = f };
        }
    }
}
