// Stand-in for the Unity engine's object model (UnityEngine, UnityEngine.SceneManagement): not the
// engine, only what the scripts call. The host runs each frame with Host.Frame, which sends the
// scripts' messages by name, runs coroutines and Invoke timers, then destroys and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        static bool Dead(Object o) => o is null || o.destroyed;
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o) { if (o) Host.doomed.Add(o); }
        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).keep = true;
        /// <summary>
        /// Makes only a new empty object with the name plus (Clone) and the tag. No components,
        /// children or position are copied, unlike Unity, which clones all of them.
        /// </summary>
        public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)") { tag = ((GameObject)original).tag };
        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        public static T FindObjectOfType<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.Activate();
            return c;
        }

        /// <summary>
        /// Deactivating stops coroutines but sends no OnDisable, unlike Unity, which calls
        /// OnDisable on each enabled script.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was == activeInHierarchy) return;
            foreach (var b in GetComponentsInChildren<MonoBehaviour>())
                if (!value) Host.routines.RemoveAll(r => ReferenceEquals(r.owner, b));
                else if (b.gameObject.activeInHierarchy) b.Activate();
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public void SendMessage(string methodName, object value)
        {
            // A method name that no script here defines is silently ignored, unlike Unity, where
            // this overload logs an error when there is no receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awake, started;
        internal bool live => !destroyed && enabled && gameObject.activeInHierarchy;

        internal object Send(string name, params object[] args)
        {
            if (!methods.TryGetValue((GetType(), name), out var m))
                methods[(GetType(), name)] = m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }

        internal void Activate()
        {
            if (!awake) { awake = true; Send("Awake"); }
            if (enabled) Send("OnEnable");
        }

        public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Send(methodName));
        public void StopCoroutine(IEnumerator routine) => Host.routines.RemoveAll(r => r.body == routine);
        public void Invoke(string methodName, float time) => Host.timers.Add((this, methodName, Time.time + time));
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;
        Transform up;
        public Vector3 localPosition;

        public Vector3 position
        {
            // World position is only the parent's position plus localPosition. Parent rotation and
            // scale are ignored, unlike Unity.
            get => up is null ? localPosition : up.position + localPosition;
            set => localPosition = up is null ? value : value - up.position;
        }

        public Transform parent { get => up; set => SetParent(value); }
        public int childCount => children.Count;

        public void SetParent(Transform p)
        {
            var world = position;
            up?.children.Remove(this);
            up = p;
            p?.children.Add(this);
            position = world;
        }

        internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);

        // Unity's Euler order: z, then x, then y, in degrees.
        static System.Numerics.Quaternion Euler(float x, float y, float z) =>
            System.Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            var q = Euler(eulers.x, eulers.y, eulers.z);
            rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
        }

        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void LookAt(Vector3 target)
        {
            var d = target - position;
            rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.x, d.z), MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), 0);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            var v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(direction.x, direction.y, direction.z), rotation);
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    public class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// The engine's loop, for the host: one call runs one frame.
    /// </summary>
    public static class Host
    {
        /// <summary>Scene names in build order.</summary>
        public static string[] BuildOrder = new string[0];
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<(MonoBehaviour owner, string name, float at)> timers = new List<(MonoBehaviour, string, float)>();
        static int frame;

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float at; public int frame; }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.frame = frame;
            r.at = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        /// <summary>Runs a frame of dt seconds: Start, Update, timers, coroutines, then destroys and scene loads.</summary>
        public static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var b in live) if (!b.started && b.live) { b.started = true; b.Send("Start"); }
            foreach (var b in live) if (b.started && b.live) b.Send("Update");
            foreach (var t in timers.Where(t => t.at <= Time.time).ToList()) { timers.Remove(t); t.owner.Send(t.name); }
            foreach (var r in routines.Where(r => r.frame < frame && r.at <= Time.time).ToList())
                if (routines.Contains(r)) Step(r);
            foreach (var o in doomed.ToList()) Kill(o);
            doomed.Clear();
            if (SceneManager.pending is Scene scene)
            {
                SceneManager.pending = null;
                foreach (var g in GameObject.all.Where(g => g.transform.parent is null && !g.keep).ToList()) Kill(g);
                SceneManager.active = scene;
                SceneManager.Loaded(scene);
            }
        }

        /// <summary>
        /// Destroyed objects get no OnDisable or OnDestroy here, unlike Unity.
        /// </summary>
        static void Kill(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                foreach (var c in g.transform.children.ToList()) Kill(c.gameObject);
                foreach (var c in g.components.ToList()) Kill(c);
                g.transform.parent?.children.Remove(g.transform);
                GameObject.all.Remove(g);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                routines.RemoveAll(r => ReferenceEquals(r.owner, c));
                timers.RemoveAll(t => ReferenceEquals(t.owner, c));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene? pending;
        internal static Scene active;

        /// <summary>Raised when a load takes effect, for the host to build the scene's objects.</summary>
        public static event Action<Scene> sceneLoaded;
        internal static void Loaded(Scene scene) => sceneLoaded?.Invoke(scene);
        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => pending = new Scene { name = Host.BuildOrder[sceneBuildIndex], buildIndex = sceneBuildIndex };
        /// <summary>
        /// An unknown name gives index -1, and BuildOrder[-1] throws here, while Unity logs an
        /// error and loads nothing.
        /// </summary>
        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(Host.BuildOrder, sceneName));
    }
}
