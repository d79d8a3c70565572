// Stand-in for the Unity engine, not Unity: only the members the game's scripts call, plus Host, a small
// driver that does the engine's part (frames in simulated time, clicks). Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>
        /// Returns a new, empty GameObject with the original's name and the given pose, unlike
        /// Unity, which clones the object with its components and adds "(Clone)" to the name.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0) => Host.At(t, obj.Remove);

        internal virtual void Remove() => destroyed = true;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// In this stub this only sets the flag. Unity also calls OnEnable or OnDisable, and calls
        /// Awake when an object is first activated.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Awake runs here even on an inactive object, unlike Unity, which waits until the object
        /// is activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);

        /// <summary>
        /// Only methods with one parameter are called here, and a missing receiver is ignored.
        /// Unity also calls a matching method that takes no parameters, and by default it logs an
        /// error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
                component.Call(methodName, value);
        }

        internal override void Remove()
        {
            base.Remove();
            all.Remove(this);
            components.ForEach(c => c.destroyed = true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Calls a script's message method by name, as the engine does, whatever its access.
        internal void Call(string method, params object[] args) =>
            GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length)?.Invoke(this, args);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Host.At(time, () => { if (this) Call(methodName); });

        public void StartCoroutine(IEnumerator routine) => Host.Step(routine, this);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public IEnumerator GetEnumerator() => GameObject.all.Select(g => g.transform).Where(t => t.parent == this).ToList().GetEnumerator();
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true, isKinematic;
        float fallSpeed;

        // The only physics here: a free body falls under gravity.
        internal void Fall(float dt)
        {
            fallSpeed = useGravity && !isKinematic ? fallSpeed + 9.81f * dt : 0;
            transform.position += new Vector3(0, -fallSpeed * dt, 0);
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class GUITexture : Behaviour
    {
        public Color color;
        public Rect pixelInset;

        // The transform's x and y are viewport units; pixelInset offsets and sizes the rect in pixels.
        public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);

        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => new Vector3();

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HideInInspector : Attribute { }

    public static class Input
    {
        internal static Vector2? click;
        public static Vector2 mousePosition => click ?? new Vector2();

        public static bool GetMouseButtonDown(int button) => button == 0 && click != null;
    }

    public enum RuntimePlatform { WindowsPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static string loadedLevelName { get; internal set; } = "";
        public static string lastURL;

        /// <summary>
        /// Logs and records the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Open URL: " + (lastURL = url));

        /// <summary>
        /// This only records the name. No objects are removed or loaded, unlike Unity, which
        /// replaces the scene.
        /// </summary>
        public static void LoadLevel(string name) => Debug.Log("Load level: " + (loadedLevelName = name));
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T fallback) => key != null && values.TryGetValue(key, out var v) && v is T t ? t : fallback;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => key != null && values.ContainsKey(key);
        /// <summary>
        /// Empty in this stub; Unity writes the preferences to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static List<string> logs = new List<string>();

        public static void Log(object message)
        {
            logs.Add("" + message);
            Console.WriteLine(message);
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        /// <summary>
        /// Reads a .json file next to the program and throws if the file is missing, unlike Unity,
        /// which returns null for a missing resource.
        /// </summary>
        public static T Load<T>(string path) where T : TextAsset, new() =>
            new T { name = path, text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json")) };
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    // The engine's part, for the example and the tests: simulated time advanced frame by frame (Start before
    // a behaviour's first Update, Update, gravity, then due Invokes, coroutine steps and Destroys), and clicks.
    public static class Host
    {
        public const float FrameTime = 1 / 60f;
        public static double time;
        static List<(double due, Action action)> timers = new List<(double, Action)>();

        public static void Advance(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--)
                Frame();
        }

        // The mouse button is down for the one frame after the click.
        public static void Click(Vector2 point)
        {
            Input.click = point;
            Frame();
            Input.click = null;
        }

        // Clears the whole stand-in world: objects, time, PlayerPrefs, scene, platform and services.
        public static void Reset()
        {
            GameObject.all.ToList().ForEach(g => g.Remove());
            time = 0;
            timers.Clear();
            PlayerPrefs.values.Clear();
            Application.loadedLevelName = "";
            Application.platform = RuntimePlatform.WindowsPlayer;
            Debug.logs.Clear();
            Social.localUser = new Social.LocalUser();
            Social.progress.Clear();
            Social.scores.Clear();
            Billing.prices.Clear();
            Billing.answersPaid = false;
        }

        internal static void At(float delay, Action action) => timers.Add((time + delay, action));

        // Runs a coroutine to its next yield; WaitForSeconds resumes it after that time, anything else next frame.
        internal static void Step(IEnumerator routine, MonoBehaviour owner)
        {
            if (owner && routine.MoveNext())
                At(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Step(routine, owner));
        }

        static void Frame()
        {
            time += FrameTime;
            var objects = GameObject.all.Where(g => g.activeSelf).ToList();
            foreach (var behaviour in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.enabled || !behaviour)
                    continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            objects.SelectMany(g => g.components).OfType<Rigidbody>().ToList().ForEach(r => r.Fall(FrameTime));
            var due = timers.Where(t => t.due <= time + 1e-6).OrderBy(t => t.due).ToList();
            timers.RemoveAll(due.Contains);
            due.ForEach(t => t.action());
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
    }
}
