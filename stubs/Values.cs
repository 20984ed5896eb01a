// Stand-in for the Unity engine's values and services (UnityEngine): plain values where the engine
// would draw, sound or shake, and one console line where it would leave the game (links, quit,
// vibration, log).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
        }

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Unity's float Range can return max itself, but NextDouble stays below 1, so here max is
        /// never returned.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the run of the program, where Unity writes them
        /// to storage that outlasts it.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Resources
    {
        /// <summary>A blank object for Resources/&lt;path&gt;.prefab beside the program, else null; an asset, not in the scene.</summary>
        public static Object Load(string path)
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
            var asset = new GameObject(path);
            GameObject.all.Remove(asset);
            return asset;
        }
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static void Quit() => Console.WriteLine("Application.Quit");
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Handheld.Vibrate");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing here, where Unity shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class Material
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// Unlike Unity, isPlaying stays true once set, because no clip ever ends here.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class ParticleSystem : Component
    {
        bool playing = true;
        float speed = 5;
        public bool enableEmission = true;
        public MainModule main => new MainModule { system = this };

        public struct MainModule
        {
            internal ParticleSystem system;
            public float startSpeed { get => system.speed; set => system.speed = value; }
        }

        IEnumerable<ParticleSystem> Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
        public void Play(bool withChildren = true) { foreach (var s in Systems(withChildren)) s.playing = true; }
        public void Stop() { foreach (var s in Systems(true)) s.playing = false; }
        /// <summary>
        /// Unity's IsAlive stays true while emitted particles still live after Stop; here it
        /// follows only the playing flag, so Stop makes it false at once.
        /// </summary>
        public bool IsAlive(bool withChildren = true) => Systems(withChildren).Any(s => s.playing);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled box collider on an active object that the ray meets.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction * (1 / direction.magnitude);
            foreach (var box in Object.FindObjectsOfType<BoxCollider>().Where(c => c.enabled))
            {
                // Because near starts at 0, a ray that begins inside a box hits it at distance 0,
                // whereas Unity ignores colliders that contain the ray's origin.
                float near = 0, far = maxDistance;
                var centre = box.transform.position;
                for (int i = 0; i < 3; i++)
                {
                    float lo = centre[i] - box.size[i] / 2, hi = centre[i] + box.size[i] / 2;
                    if (d[i] == 0) { if (origin[i] < lo || origin[i] > hi) far = -1; continue; }
                    float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && (hitInfo.collider is null || near < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = box, distance = near };
            }
            return hitInfo.collider is not null;
        }
    }
}
