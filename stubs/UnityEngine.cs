// Stand-in for the Unity engine: the members that the game's scripts call, and the host's part
// (Engine) that loads the build scenes and runs the frames. It draws nothing: each change that a
// player would see is printed as one line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, kept;

        static bool Alive(Object o) => o is not null && !o.destroyed;
        // As in the engine, a destroyed object compares equal to null and tests false.
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destruction happens at once here: a GameObject, children first, gets OnDisable and
        /// OnDestroy and leaves Engine.Objects during this call. Unity defers Destroy to the end of
        /// the frame. A lone component is only flagged, without the OnDisable and OnDestroy that
        /// Unity would call.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g) Engine.Destroy(g); else o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            Engine.Show(name + (value ? " shown" : " hidden"));
            if (was != activeInHierarchy) Engine.Enable(this, value);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            // While Engine.building is set, Awake and OnEnable wait until Engine.Load wakes every
            // behaviour after the scene code ends. In Unity, AddComponent on an active object
            // calls Awake before it returns.
            if (c is MonoBehaviour b && activeInHierarchy && !Engine.building) Engine.Wake(b);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        /// <summary>An active object by name, or by a path of names such as "Left/Cube".</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && Names(g.transform, names, names.Length - 1));
        }

        static bool Names(Transform t, string[] names, int i) =>
            t.name == names[i] && (i == 0 || t.parent is not null && Names(t.parent, names, i - 1));

        /// <summary>Calls the method on every behaviour of this object that has it, as a UI event does.</summary>
        public void SendMessage(string method, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = b.GetType().GetMethods(Engine.Any).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (value is null ? 0 : 1));
                Engine.Invoke(m, b, value is null ? null : new[] { value });
                received |= m is not null;
            }
            // A message with no receiver only prints a line and goes on, unlike Unity, whose
            // default SendMessage logs an error for it.
            if (!received) Engine.Show("SendMessage " + method + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// There is no enabled flag, so every behaviour on an active object gets Start and Update.
        /// Unity skips Start and Update for a disabled behaviour.
        /// </summary>
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion localRotation = Quaternion.identity;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        /// <summary>Turns about an axis of the object's own, by degrees.</summary>
        public void Rotate(Vector3 axis, float angle) => Turn(localRotation * Quaternion.AngleAxis(angle, axis), angle);

        /// <summary>Turns about a world axis through the object, by radians.</summary>
        public void RotateAround(Vector3 axis, float angle) => Turn(Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * localRotation, angle);

        void Turn(Quaternion rotation, float angle)
        {
            localRotation = rotation;
            if (angle != 0) Engine.Show(name + " turned to " + rotation.eulerAngles);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public override string ToString() => FormattableString.Invariant($"({x:0.0}, {y:0.0}, {z:0.0})");
    }

    public struct Quaternion
    {
        internal System.Numerics.Quaternion q;
        Quaternion(System.Numerics.Quaternion q) { this.q = q; }

        internal static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

        internal static Quaternion AngleAxis(float degrees, Vector3 axis) =>
            new Quaternion(System.Numerics.Quaternion.CreateFromAxisAngle(new System.Numerics.Vector3(axis.x, axis.y, axis.z), degrees * Mathf.Deg2Rad));

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);

        /// <summary>Turns z degrees about Z, then x about X, then y about Y, as the engine does.</summary>
        public static Quaternion Euler(Vector3 euler) =>
            new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * Mathf.Deg2Rad, euler.x * Mathf.Deg2Rad, euler.z * Mathf.Deg2Rad));

        /// <summary>The angles that Euler turns back into this rotation, each from 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float x = q.X, y = q.Y, z = q.Z, w = q.W;
                float pitch = MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
                float yaw = MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                float roll = MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        static float Degrees(float radians) => (radians * Mathf.Rad2Deg % 360 + 360) % 360;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public override string ToString() => FormattableString.Invariant($"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})");
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class AudioSource : Component { }
    public class Camera : Component { }

    public class Material : Object
    {
        Texture texture;
        Color tint = new Color(1, 1, 1);

        public Texture mainTexture
        {
            get => texture;
            set { texture = value; Engine.Show(name + " texture " + value?.name); }
        }

        public Color color
        {
            get => tint;
            set { tint = value; Engine.Show(name + " colour " + value); }
        }
    }

    public class Renderer : Component
    {
        Material shown;

        public Material material
        {
            // The getter hands back the very Material last set, so a colour or texture change
            // reaches every renderer sharing it. Unity's Renderer.material getter gives the
            // renderer its own copy.
            get => shown;
            set { shown = value; Engine.Show(name + " material " + value?.name); }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public bool GetBool(string flag) => flags.TryGetValue(flag, out bool on) && on;

        public void SetBool(string flag, bool value)
        {
            flags[flag] = value;
            Engine.Show(name + " " + flag + " = " + (value ? "true" : "false"));
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
        public static float Abs(float f) => Math.Abs(f);
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode { Escape }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Input
    {
        /// <summary>Set by the host for the frames that it runs.</summary>
        public static int touchCount;
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => KeysHeld.Contains(key);
    }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static int targetFrameRate;

        public static void OpenURL(string url) => Engine.Show("open URL " + url);

        public static void Quit()
        {
            Engine.Show("quit");
            Engine.HasQuit = true;
        }

        /// <summary>Loads at the start of the next frame.</summary>
        public static void LoadLevel(int index) => Engine.next = index;

        /// <summary>
        /// Progress follows host frames, not real work: 0.3, 0.6 and 0.9 in the next three frames,
        /// then 1 in the fourth, where the scene loads. In Unity, progress tracks the actual
        /// loading.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(int index) => Engine.loading = new AsyncOperation { scene = index };
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        internal bool isDone => progress >= 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Show("Debug: " + message);
    }

    /// <summary>Saved ints, kept in a file between starts.</summary>
    public static class PlayerPrefs
    {
        static string location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        /// <summary>The file that holds them; the host may point it elsewhere.</summary>
        public static string Location
        {
            get => location;
            set { location = value; values = null; }
        }

        static Dictionary<string, int> Values => values ??= File.Exists(location)
            ? File.ReadAllLines(location).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

        /// <summary>
        /// Every SetInt rewrites the whole text file as key=value lines, and there is no Save.
        /// Unity keeps PlayerPrefs in a per-platform store and writes them on Save or on quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(location)));
            File.WriteAllLines(location, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class WWW
    {
        /// <summary>Escapes a text for a URL, a space as "+".</summary>
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class MultilineAttribute : Attribute { }

    /// <summary>
    /// The host's part: the build scenes, the scene loads and the frame loop that calls the
    /// behaviours' Awake, OnEnable, Start, Update, OnDisable and OnDestroy and steps coroutines.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Where the printed lines go.</summary>
        public static Action<string> Output = Console.WriteLine;
        /// <summary>The build scenes: an index and the code that creates that scene's objects.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static bool HasQuit;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static int next = -1;
        internal static AsyncOperation loading;
        internal static bool building;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
        }

        /// <summary>Prints a change a player would see; nothing while a scene is being built.</summary>
        public static void Show(string line)
        {
            if (!building) Output(line);
        }

        /// <summary>A new start: every object gone, time and input back to the beginning.</summary>
        public static void Reset()
        {
            foreach (GameObject g in Objects.Where(g => g.transform.parent is null).ToList()) Destroy(g);
            routines.Clear();
            next = -1;
            loading = null;
            HasQuit = false;
            Time.time = 0;
            Time.timeScale = 1;
            Input.touchCount = 0;
            Input.KeysHeld.Clear();
        }

        /// <summary>Destroys the scene's objects but those kept, builds the new scene and wakes it.</summary>
        public static void Load(int scene)
        {
            foreach (GameObject g in Objects.Where(g => !g.kept && g.transform.parent is null).ToList()) Destroy(g);
            building = true;
            try { Scenes[scene](); } finally { building = false; }
            Show("scene " + scene + " loaded");
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.awake)) Wake(b);
        }

        /// <summary>One frame of the given length.</summary>
        public static void Frame(float seconds = 1f / 60)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            if (loading is not null)
            {
                if (loading.progress < 0.9f)
                    loading.progress = Math.Min(loading.progress + 0.3f, 0.9f);
                else
                {
                    loading.progress = 1;
                    next = loading.scene;
                    loading = null;
                }
            }
            if (next >= 0)
            {
                int scene = next;
                next = -1;
                Load(scene);
            }
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
                if (Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b)) Call(b, "Update");
            foreach (Routine r in routines.ToList())
            {
                if (!Live(r.owner)) routines.Remove(r);
                else if ((r.body.Current is AsyncOperation op ? op.isDone : Time.time >= r.until) && !Step(r)) routines.Remove(r);
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

        static void Call(MonoBehaviour b, string method) => Invoke(b.GetType().GetMethod(method, Any, Type.EmptyTypes), b, null);

        /// <summary>As in the engine, a script's exception is printed and the game goes on.</summary>
        internal static void Invoke(MethodInfo method, MonoBehaviour b, object[] args)
        {
            try { method?.Invoke(b, Any | BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Show(e.GetType().Name + " in " + b.GetType().Name + "." + method.Name + ": " + e.Message); }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awake)
            {
                b.awake = true;
                Call(b, "Awake");
            }
            if (!b.destroyed) Call(b, "OnEnable");
        }

        /// <summary>OnEnable or OnDisable for the behaviours that an object's SetActive turns on or off.</summary>
        internal static void Enable(GameObject g, bool on)
        {
            if (building) return;
            foreach (MonoBehaviour b in Tree(g).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                if (on) Wake(b);
                else if (b.awake) Call(b, "OnDisable");
        }

        static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.Where(c => c.gameObject.active).SelectMany(c => Tree(c.gameObject)));

        internal static void Destroy(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) Destroy(child.gameObject);
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awake))
            {
                if (g.activeInHierarchy) Call(b, "OnDisable");
                Call(b, "OnDestroy");
            }
            foreach (Component c in g.components) c.destroyed = true;
            g.destroyed = true;
            Objects.Remove(g);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            // Any yield other than WaitForSeconds or AsyncOperation, a nested IEnumerator
            // included, resumes on the next frame. Unity runs a yielded IEnumerator to its end
            // before resuming.
            r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        Sprite shown;

        public Sprite sprite
        {
            get => shown;
            set { shown = value; Engine.Show(name + " sprite " + value?.name); }
        }
    }

    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set { shown = value; Engine.Show(name + " text " + value); }
        }
    }

    public class Button : Component
    {
        bool on = true;

        public bool interactable
        {
            get => on;
            set { on = value; Engine.Show(name + " button " + (value ? "enabled" : "disabled")); }
        }
    }

    public class Slider : Component
    {
        float shown;

        public float value
        {
            get => shown;
            set { shown = value; Engine.Show(name + " value " + value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The scene's UI event system; the host's clicks reach objects through GameObject.SendMessage.</summary>
    public class EventSystem : MonoBehaviour { }
}
