// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement,
// UnityEngine.EventSystems): only the members that the scripts in src/ call, written from those
// calls, plus Engine, a plain frame loop that the example and the tests drive. No rendering, no
// physics but a Rigidbody's velocity, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The frame loop: a build list of scenes, Awake/Start/Update, coroutines and Invokes
    /// on scaled time, trigger messages and keys. Every line it prints goes through Out.</summary>
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly 0.05 s before scaling, 20 frames per second, unlike Unity,
        /// whose frame times vary.
        /// </summary>
        public const float FrameTime = 0.05f;
        public static Action<string> Out = Console.WriteLine;
        public static readonly List<(string Name, Action Build)> BuildList = new List<(string, Action)>();
        public static string SceneName;
        public static bool Quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
        internal static readonly List<(GameObject mover, Collider zone)> inside = new List<(GameObject, Collider)>();
        internal static KeyCode? key;
        internal static bool building;
        static int? pending;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>The first component of that type in the loaded scene, on an active object or not.</summary>
        public static Component Find(Type type) => objects.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Forgets the scene, saved prefs, time, sound, keys and the ad stand-ins' state.</summary>
        public static void Reset()
        {
            objects.Clear(); routines.Clear(); doomed.Clear(); prefs.Clear(); inside.Clear();
            key = null; pending = null; Quit = false;
            Time.now = 0; Time.scale = 1; AudioListener.level = 1;
            StandIns.AdNetworks.Reset();
        }

        internal static void Say(string line)
        {
            if (!building) Out(line);
        }

        internal static string Number(float value) => value.ToString(CultureInfo.InvariantCulture);

        internal static void Request(int index) => pending = index;

        /// <summary>Unloads the scene at once and builds the one at that build index.</summary>
        public static void Load(int index)
        {
            objects.Clear(); routines.Clear(); doomed.Clear(); inside.Clear();
            SceneName = BuildList[index].Name;
            Out("scene " + SceneName);
            building = true;
            try { BuildList[index].Build(); } finally { building = false; }
            Wake();
        }

        public static void Press(KeyCode code) => key = code;

        public static void Enter(GameObject mover, Collider zone)
        {
            inside.Add((mover, zone));
            // Trigger messages go only to the mover's scripts; Unity also sends them to the
            // scripts on the zone's object.
            Send(mover, "OnTriggerEnter", zone);
        }

        public static void Exit(GameObject mover, Collider zone)
        {
            inside.Remove((mover, zone));
            Send(mover, "OnTriggerExit", zone);
        }

        /// <summary>One frame: Start, time, velocities and trigger stays, Update, coroutines and
        /// Invokes that are due, then the end of the frame.</summary>
        public static void Frame()
        {
            Wake();
            foreach (var b in Live().Where(b => !b.started))
            {
                b.started = true;
                Message(b, "Start");
            }
            Time.deltaTime = FrameTime * Time.scale;
            Time.now += Time.deltaTime;
            foreach (var body in objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()))
                if (body != null && !body.isKinematic) body.transform.position += body.velocity * Time.deltaTime;
            foreach (var (mover, zone) in inside.ToArray()) Send(mover, "OnTriggerStay", zone);
            foreach (var b in Live().Where(b => b.started)) Message(b, "Update");
            foreach (var c in routines.ToArray())
                if (!c.done && Time.now + 1e-4 >= c.due) Step(c);
            routines.RemoveAll(c => c.done);
            EndFrame();
        }

        /// <summary>What Unity does when a frame ends: keys are released, destroyed objects and
        /// components go, and a requested scene is loaded.</summary>
        public static void EndFrame()
        {
            key = null;
            foreach (var o in doomed)
            {
                // Only the destroyed object leaves the scene list and its children stay, unlike
                // Unity, which destroys the whole hierarchy.
                if (o is GameObject g) objects.Remove(g);
                else if (o is Component c) c.gameObject.components.Remove(c);
            }
            doomed.Clear();
            if (pending is int index)
            {
                pending = null;
                Load(index);
            }
        }

        static MonoBehaviour[] Live() => objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();

        internal static void Wake()
        {
            if (building) return;
            foreach (var g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToArray())
                    {
                        b.awake = true;
                        Message(b, "Awake");
                    }
        }

        static void Send(GameObject target, string message, Collider other)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToArray()) Message(b, message, other);
        }

        /// <summary>Calls a script's method by name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Message(MonoBehaviour b, string method, params object[] args)
        {
            if (Call(b, method, args) is IEnumerator body) Begin(b, body, null);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethods(Any).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        static void Report(Exception e) => Say("error " + e.GetType().Name + ": " + e.Message);

        internal static Coroutine Begin(MonoBehaviour owner, IEnumerator body, string name)
        {
            var c = new Coroutine { owner = owner, body = body, name = name };
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.call != null)
            {
                c.done = true;
                c.call();
                return;
            }
            bool more;
            try { more = c.body.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) c.done = true;
            else c.due = Time.now + (c.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal Action call;
        internal string name;
        internal double due;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Object
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object target) => Engine.doomed.Add(target);
    }

    public sealed class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        bool on = true;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => on;
        public bool activeInHierarchy => on && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (on == value) return;
            on = value;
            // Switching an object on sends Awake to its new scripts but never OnEnable, which
            // Unity sends. Behaviour.enabled is likewise a plain field, with no OnEnable or
            // OnDisable.
            Engine.Say((value ? "on " : "off ") + name);
            if (value) Engine.Wake();
        }

        public bool CompareTag(string value) => tag == value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) =>
            Engine.routines.Add(new Coroutine { owner = this, due = Time.now + time, call = () => Engine.Message(this, methodName) });

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Begin(this, routine, null);

        public Coroutine StartCoroutine(string methodName) =>
            Engine.Call(this, methodName) is IEnumerator body ? Engine.Begin(this, body, methodName) : null;

        public void StopCoroutine(string methodName)
        {
            foreach (var c in Engine.routines.Where(c => c.owner == this && c.name == methodName)) c.done = true;
        }

        public void StopCoroutine(Coroutine routine) => routine.done = true;

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Transform : Component
    {
        /// <summary>
        /// Positions are world positions only: moving a parent does not move its children, unlike
        /// Unity's Transform.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform up;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => up;
            set { up?.children.Remove(this); up = value; value?.children.Add(this); }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Vector3 forward => rotation.forward;
        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            var way = worldPosition - position;
            if (way.magnitude > 0) rotation = new Quaternion { forward = way.normalized };
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    /// <summary>A facing only: the direction an object looks along.</summary>
    public struct Quaternion
    {
        public Vector3 forward;
        public static Quaternion identity => new Quaternion { forward = new Vector3(0, 0, 1) };
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        public bool isKinematic;
    }

    public sealed class Collider : Component { }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            Engine.Say("anim " + gameObject.name + " " + name + "=" + value);
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public sealed class AudioClip : Object
    {
        public string name;
    }

    public sealed class AudioSource : Component
    {
        public AudioClip clip;
        /// <summary>
        /// Play does nothing here and prints nothing, while Unity plays the clip.
        /// </summary>
        public void Play() { }
    }

    public static class AudioListener
    {
        internal static float level = 1;

        public static float volume
        {
            get => level;
            set { if (level != value) Engine.Say("volume " + Engine.Number(value)); level = value; }
        }
    }

    public static class Time
    {
        internal static double now;
        internal static float scale = 1;
        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get => scale;
            set { if (scale != value) Engine.Say("timescale " + Engine.Number(value)); scale = value; }
        }
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Engine.prefs.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            // Prefs live in memory until Engine.Reset or the end of the process; Unity saves them
            // to disk.
            Engine.prefs[key] = value;
            Engine.Say("pref " + key + "=" + value);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Say("log " + message);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.SceneName;

        public static void Quit()
        {
            Engine.Quit = true;
            Engine.Say("quit");
        }

        public static void OpenURL(string url) => Engine.Say("url " + url);
        public static void LoadLevel(int index) => Engine.Request(index);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = Engine.BuildList.FindIndex(s => s.Name == sceneName);
            if (index < 0) Engine.Say("error scene " + sceneName + " is not in the build list");
            else Engine.Request(index);
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        string value = "";

        public string text
        {
            get => value;
            set { this.value = value; Engine.Say("text " + gameObject.name + ": " + value); }
        }
    }

    public sealed class Image : Behaviour
    {
        float fill;
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public sealed class Button : Behaviour
    {
        public bool interactable = true;
    }

    public sealed class Slider : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public sealed class EventSystem : Behaviour { }
}
