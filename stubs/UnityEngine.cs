// Stand-in for the Unity engine (namespace UnityEngine): the objects, scripts and frame loop, time,
// keys, saved prefs and maths that the game's scripts call, and the little a host needs to run them.
// No rendering, physics or sound: contacts and animation events come from the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones the object with its scripts' public field values and wakes the clone.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Only public instance fields are copied and children are not cloned, unlike Unity,
            // whose Instantiate copies serialized private fields and the whole hierarchy.
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(false);
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var copy = clone.AddComponent(c.GetType());
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(copy, f.GetValue(c));
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.SetActive(original.activeSelf);
            return clone;
        }

        /// <summary>Removes the object, with its children, at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool destroyed;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>A script whose object first becomes active is woken then.</summary>
        public void SetActive(bool value)
        {
            var was = active;
            active = value;
            // No OnEnable or OnDisable is called here, unlike Unity, which calls them when an
            // object is shown or hidden.
            if (value && !was) Engine.Wake(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            if (c is Behaviour b) Engine.behaviours.Add(b);
            if (!(c is Transform)) Engine.Wake(this);
            return c;
        }

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        /// <summary>Calls the named method, private ones included, of every script on the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no method receives is ignored here, unlike Unity, whose default
            // SendMessage option logs an error.
            foreach (var c in components.ToArray()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
        public bool isActiveAndEnabled => enabled && owner.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The engine's part that the host drives: the scene's objects, the frame loop, coroutines,
    /// pending destroys and scene loads.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static int frame;
        internal static int? pendingScene;

        /// <summary>The host's builder: it makes scene N's objects, as the scene file would.</summary>
        public static Action<int> SceneBuilder;
        public static int ActiveScene { get; private set; }
        public static IEnumerable<GameObject> Objects => objects;

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

        /// <summary>Builds scene N in place of the last; its scripts wake once all are built.</summary>
        public static void LoadScene(int index)
        {
            foreach (var b in behaviours.Where(b => b.awoken).ToArray()) Call(b, "OnDestroy");
            foreach (var o in objects) o.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            doomed.Clear();
            ActiveScene = index;
            loading = true;
            try { SceneBuilder(index); }
            finally { loading = false; }
            foreach (var o in objects.ToArray()) Wake(o);
        }

        /// <summary>Takes a built object out of the scene so that it serves as a prefab.</summary>
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            behaviours.RemoveAll(b => b.owner == go);
            return go;
        }

        /// <summary>The key is down for the next frame and up the frame after.</summary>
        public static void PressKey(KeyCode key) => pressed.Add(key);

        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.up = Input.down;
            Input.down = new HashSet<KeyCode>(pressed);
            pressed.Clear();
            var live = behaviours.ToArray();
            foreach (var b in live.Where(Runs).Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            // FixedUpdate runs exactly once per Step here, unlike Unity, which runs it zero or
            // more times on its own fixed timestep.
            foreach (var b in live.Where(Runs)) Call(b, "FixedUpdate");
            foreach (var b in live.Where(Runs)) Call(b, "Update");
            foreach (var r in routines.ToArray())
            {
                if (r.owner.gameObject.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (frame >= r.frame && Time.time >= r.time) Advance(r);
            }
            foreach (var go in doomed.ToArray()) Remove(go);
            doomed.Clear();
            if (pendingScene is int next)
            {
                pendingScene = null;
                LoadScene(next);
            }
        }

        static bool Runs(Behaviour b) => b.awoken && b.isActiveAndEnabled && !b.owner.destroyed;

        internal static void Wake(GameObject go)
        {
            if (loading || go.destroyed || !objects.Contains(go) || !go.activeInHierarchy) return;
            foreach (var b in go.components.OfType<Behaviour>().Where(b => !b.awoken).ToArray())
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var child in go.transform.children.ToArray()) Wake(child.gameObject);
        }

        static void Remove(GameObject go)
        {
            foreach (var child in go.transform.children.ToArray()) Remove(child.gameObject);
            foreach (var b in behaviours.Where(b => b.owner == go && b.awoken).ToArray()) Call(b, "OnDestroy");
            go.transform.parent = null;
            go.destroyed = true;
            objects.Remove(go);
            behaviours.RemoveAll(b => b.owner == go);
        }

        /// <summary>Calls a method by name as the engine does; an int argument is converted to the
        /// parameter's type. Returns false when the target has no such method.</summary>
        internal static bool Call(object target, string name, object arg = null)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, name), out var m))
            {
                for (var t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name);
                methods[(type, name)] = m;
            }
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null
                : new[] { arg is IConvertible && ps[0].ParameterType.IsPrimitive ? Convert.ChangeType(arg, ps[0].ParameterType) : arg };
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float time;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        /// <summary>Runs a coroutine to its next yield: a WaitForSeconds resumes once Time.time has
        /// passed it, anything else on the next frame.</summary>
        static void Advance(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame + 1;
            r.time = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// The position is held per object, so moving a parent leaves its children where they were,
        /// unlike Unity, where children follow their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = Quaternion.Euler(rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => default;
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => default;
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        /// <summary>Equal within the engine's tolerance of 1e-5.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

        /// <summary>Moves at most maxDistanceDelta towards target, landing on it exactly.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            var distance = d.magnitude;
            return distance <= maxDistanceDelta || distance == 0 ? target : current + d * (maxDistanceDelta / distance);
        }
    }

    /// <summary>Keeps the Euler angles only: nothing here renders a rotation.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
        /// <summary>
        /// The angles are only reduced with %, so -90 stays -90, whereas Unity's eulerAngles
        /// reports 270.
        /// </summary>
        public static Quaternion Euler(Vector3 euler) =>
            new Quaternion { eulerAngles = new Vector3(euler.x % 360, euler.y % 360, euler.z % 360) };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>The upper bound is left out.</summary>
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine("[log] " + message);
    }

    public static class Application
    {
        /// <summary>The last page the game asked to open, for the host to show.</summary>
        public static string lastOpenedURL { get; set; }
        public static bool quitRequested { get; set; }
        /// <summary>
        /// Quit only sets a flag for the host to read, where Unity would close the application.
        /// </summary>
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => lastOpenedURL = url;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    /// <summary>Saved values, written by Save to a plain file that Load reads back at the next start.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        static string file;
        public static IEnumerable<KeyValuePair<string, object>> All => values;

        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var part = line.Split('\t', 3);
                values[part[1]] = part[0] == "int" ? int.Parse(part[2]) : part[2];
            }
        }

        public static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(kv => $"{(kv.Value is int ? "int" : "string")}\t{kv.Key}\t{kv.Value}"));
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Nothing is played, unlike Unity, which starts the clip.
        /// </summary>
        public void Play() { }
        public void Play(ulong delay) { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        /// <summary>The bools set so far, for the host to show.</summary>
        public IReadOnlyDictionary<string, bool> Bools => bools;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// The velocity is only stored and never moves the transform, unlike Unity, whose physics
        /// moves the body each step.
        /// </summary>
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public int width { get; }
        public int height { get; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }
}
