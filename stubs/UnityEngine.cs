// Stand-in for the Unity engine (UnityEngine): a plain replacement that lets the game's scripts run
// without Unity. It keeps the object tree, the life cycle, frames, coroutines, deferred Destroy and
// the small services that the scripts and the host call, as they rely on them; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: it clears the world, starts the scene and runs the frames.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static bool started;
        internal static double time;
        internal static int frame;
        static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        /// <summary>Forgets every object of an earlier scene and reads the saved PlayerPrefs again.</summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToList())
            {
                root.MarkDestroyed();
            }
            roots.Clear();
            components.Clear();
            coroutines.Clear();
            destroys.Clear();
            DG.Tweening.ShortcutExtensions.tweens.Clear();
            started = false;
            time = 0;
            frame = 0;
            Time.deltaTime = 0;
            PlayerPrefs.Load();
        }

        /// <summary>Awake, then OnEnable, for every component on an active object, in creation order.</summary>
        public static void StartScene()
        {
            started = true;
            foreach (Component c in components.ToList())
            {
                if (c.gameObject.activeInHierarchy && !c.awoken)
                {
                    c.Enable();
                }
            }
        }

        /// <summary>One frame: Update, coroutines, tweens, LateUpdate, then the Destroy calls that are due.</summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (Component c in components.ToList())
            {
                if (Runs(c))
                {
                    if (!c.started)
                    {
                        c.started = true;
                        // Start runs just before this component's own first Update inside the same
                        // loop, so an earlier component's Update can come before a later one's
                        // Start. Unity runs the pending Start calls before the frame's Update
                        // calls.
                        Send(c, "Start");
                    }
                    Send(c, "Update");
                }
            }
            foreach (Coroutine co in coroutines.ToList())
            {
                if (!co.done && (co.frame > 0 ? frame >= co.frame : time >= co.at - 1e-6))
                {
                    co.Step();
                }
            }
            coroutines.RemoveAll(co => co.done);
            DG.Tweening.ShortcutExtensions.Advance(deltaTime);
            foreach (Component c in components.ToList())
            {
                if (Runs(c))
                {
                    Send(c, "LateUpdate");
                }
            }
            foreach (KeyValuePair<Object, double> d in destroys.ToList())
            {
                if (d.Value <= time + 1e-6)
                {
                    destroys.Remove(d);
                    d.Key.DestroyNow();
                }
            }
            components.RemoveAll(c => c.destroyed);
            Input.axes.Clear();
        }

        static bool Runs(Component c)
        {
            return c is MonoBehaviour && !c.destroyed && c.awoken && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy;
        }

        /// <summary>Calls a message such as Awake or Update by name, whatever its access.</summary>
        internal static void Send(Component c, string name)
        {
            string key = c.GetType().FullName + "." + name;
            if (!messages.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = m;
            }
            // Exceptions leave the call unwrapped and stop the rest of the frame. Unity logs an
            // exception thrown from a script message and goes on with the other scripts.
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Object
    {
        internal bool destroyed;
        string _name = "";

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Takes effect at the end of the frame, or t seconds later.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
            {
                Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
            }
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, null);
        }

        /// <summary>A deep copy of the object, its children and components, named "(Clone)".</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, object>();
            GameObject clone = original.Copy(map);
            clone.name = original.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map.ToList())
            {
                if (pair.Value is Component c && !(c is Transform))
                {
                    c.Remap(map);
                }
            }
            if (parent != null)
            {
                clone.transform.localPosition = original.transform.localPosition;
                clone.transform.Attach(parent);
            }
            else
            {
                clone.transform.localPosition = original.transform.position;
                Engine.roots.Add(clone);
            }
            if (Engine.started && clone.activeInHierarchy)
            {
                clone.Activate();
            }
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool _activeSelf = true;

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool root)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            if (root)
            {
                Engine.roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return _activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            _activeSelf = value;
            Changed(was);
        }

        /// <summary>Runs Awake and OnEnable, or stops the coroutines, when the object's activity in the hierarchy changed.</summary>
        internal void Changed(bool was)
        {
            if (!Engine.started || was == activeInHierarchy)
            {
                return;
            }
            if (activeInHierarchy)
            {
                Activate();
            }
            else
            {
                StopAll();
            }
        }

        internal void Activate()
        {
            foreach (Component c in components.ToList())
            {
                if (!c.destroyed && activeInHierarchy)
                {
                    c.Enable();
                }
            }
            foreach (Transform child in transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Activate();
                }
            }
        }

        void StopAll()
        {
            foreach (Coroutine co in Engine.coroutines)
            {
                if (components.Contains(co.owner))
                {
                    co.done = true;
                }
            }
            Engine.coroutines.RemoveAll(co => co.done);
            foreach (Transform child in transform.children)
            {
                child.gameObject.StopAll();
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            Engine.components.Add(c);
            if (Engine.started && activeInHierarchy)
            {
                c.Enable();
            }
            return c;
        }

        /// <summary>Only objects active in the hierarchy. A name with '/' is a path from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Split('/');
                GameObject found = Engine.roots.FirstOrDefault(r => r.name == parts[0] && r.activeInHierarchy);
                for (int i = 1; i < parts.Length && found != null; i++)
                {
                    found = found.transform.children.Select(c => c.gameObject).FirstOrDefault(g => g.name == parts[i] && g.activeSelf);
                }
                return found;
            }
            foreach (GameObject root in Engine.roots)
            {
                if (root.name == name && root.activeInHierarchy)
                {
                    return root;
                }
            }
            foreach (GameObject root in Engine.roots)
            {
                GameObject found = root.activeInHierarchy ? root.FindActive(name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        GameObject FindActive(string name)
        {
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.activeSelf)
                {
                    GameObject found = child.name == name ? child.gameObject : child.gameObject.FindActive(name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        internal GameObject Copy(Dictionary<object, object> map)
        {
            var clone = new GameObject(name, false);
            clone._activeSelf = _activeSelf;
            map[this] = clone;
            map[transform] = clone.transform;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            clone.transform.eulerAngles = transform.eulerAngles;
            foreach (Component c in components.Skip(1))
            {
                Component copy = c.CloneFor(clone);
                map[c] = copy;
            }
            foreach (Transform child in transform.children)
            {
                GameObject copy = child.gameObject.Copy(map);
                copy.transform.parentTransform = clone.transform;
                clone.transform.children.Add(copy.transform);
            }
            return clone;
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }

        /// <summary>Destroys the children too and leaves the parent.</summary>
        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            StopAll();
            MarkDestroyed();
            if (transform.parent != null)
            {
                transform.parent.children.Remove(transform);
            }
            Engine.roots.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken;
        internal bool started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                if (this is MonoBehaviour)
                {
                    Engine.Send(this, "Awake");
                }
            }
            if (this is MonoBehaviour m && m.enabled && !destroyed)
            {
                Engine.Send(this, "OnEnable");
            }
        }

        internal Component CloneFor(GameObject owner)
        {
            // Every field is copied, private ones included. Unity's Instantiate copies only
            // serialized fields and leaves the others at their initial values.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = false;
            copy.started = false;
            owner.components.Add(copy);
            Engine.components.Add(copy);
            return copy;
        }

        /// <summary>Points the copied fields at the copies of what they named inside the cloned tree.</summary>
        internal virtual void Remap(Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(this);
                    if (value is Object o)
                    {
                        f.SetValue(this, map.TryGetValue(o, out object copy) ? copy : o);
                    }
                    else if (value is IList list && !(value is Array))
                    {
                        // Arrays are passed over, so an array field still names the original's
                        // objects; Unity also remaps references inside serialized arrays.
                        var copyList = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object item in list)
                        {
                            copyList.Add(item != null && map.TryGetValue(item, out object copy) ? copy : item);
                        }
                        f.SetValue(this, copyList);
                    }
                }
            }
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// A plain field: it is not combined with the parents' rotations, as Unity's world
        /// eulerAngles is, and it turns nothing.
        /// </summary>
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // Parent rotation and scale are ignored here; Unity applies them when it turns a local
            // position into a world position.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform p)
        {
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            else
            {
                Engine.roots.Remove(gameObject);
            }
            parentTransform = null;
            localPosition = world;
            if (p != null)
            {
                Attach(p);
            }
            else
            {
                Engine.roots.Add(gameObject);
            }
            position = world;
            gameObject.Changed(was);
        }

        internal void Attach(Transform p)
        {
            parentTransform = p;
            p.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A path of direct children, inactive ones included.</summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found.children.FirstOrDefault(c => c.name == part);
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield at once.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { routine = routine, owner = this };
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }

        /// <summary>Stops that very enumerator, also from inside it.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in Engine.coroutines)
            {
                if (co.routine == routine)
                {
                    co.done = true;
                }
            }
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal double at;
        internal int frame;
        internal bool done;

        internal void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch
            {
                done = true;
                // The exception goes on out of Step to the Frame or StartCoroutine that called it.
                // Unity logs a coroutine's exception and carries on.
                throw;
            }
            if (!more || done)
            {
                done = true;
                Engine.coroutines.Remove(this);
                return;
            }
            if (routine.Current is WaitForSeconds wait)
            {
                frame = 0;
                at = Engine.time + wait.seconds;
            }
            else
            {
                frame = Engine.frame + 1;
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }
    }

    /// <summary>Equals is exact, as List.IndexOf relies on it.</summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0f)
        {
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(float d, Vector3 a)
        {
            return a * d;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1); }
        }

        public static Color red
        {
            get { return new Color(1, 0, 0); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }

    public static class ColorUtility
    {
        /// <summary>"#RRGGBB" or "#RRGGBBAA".</summary>
        public static bool TryParseHtmlString(string html, out Color color)
        {
            color = new Color(0, 0, 0, 1);
            // Only the #RRGGBB and #RRGGBBAA forms parse here. Unity's TryParseHtmlString also
            // takes #RGB, #RGBA and color names such as red.
            if (html == null || !html.StartsWith("#") || (html.Length != 7 && html.Length != 9)
                || !uint.TryParse(html.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
            {
                return false;
            }
            if (html.Length == 7)
            {
                v = (v << 8) | 0xFF;
            }
            color = new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }

    /// <summary>Saved to the file the host names, and read back at the next start.</summary>
    public static class PlayerPrefs
    {
        public static string file;
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
            }
        }

        internal static void Load()
        {
            values.Clear();
            if (file != null && File.Exists(file))
            {
                foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(l => l.Length == 3))
                {
                    values[line[0]] = line[1] == "int" ? (object)int.Parse(line[2]) : line[2];
                }
            }
        }
    }

    /// <summary>Reads the Resources/ folder that the build copies beside the program.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".txt"))
            {
                return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
            }
            if (File.Exists(file + ".png"))
            {
                // The Sprite carries only its name and no image data. Unity's Resources.Load reads
                // assets built into the player, not loose files.
                return new Sprite { name = Path.GetFileName(path) };
            }
            return null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max)
        {
            return max > min ? min + random.Next(max - min) : min;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Both sizes can be set here, unlike Unity, where Screen.width and Screen.height are
        /// read-only.
        /// </summary>
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only A is defined; Unity's KeyCode has a value for each key.
        /// </summary>
        A
    }

    /// <summary>The host sets an axis for one frame; otherwise it is 0.</summary>
    public static class Input
    {
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float v) ? v : 0f;
        }

        /// <summary>The host presses no keys.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("[log] " + message);
        }

        public static void LogError(object message)
        {
            // Errors print with the same [log] prefix as Log, on standard output; Unity marks them
            // as errors in its console.
            Console.WriteLine("[log] " + message);
        }
    }

    public class Material : Object
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
        }
    }

    /// <summary>Each renderer has its own Material.</summary>
    public class Renderer : Behaviour
    {
        public Material material = new Material();

        public Material[] materials
        {
            // Always one element, the renderer's own material; Unity returns one per material
            // slot.
            get { return new[] { material }; }
        }

        internal override void Remap(Dictionary<object, object> map)
        {
            base.Remap(map);
            material = new Material(material);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Mesh : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                // Prints the clip's name instead of playing any sound.
                Console.WriteLine("[sound] " + (clip == null ? "none" : clip.name));
            }
        }

        /// <summary>
        /// Empty here, since nothing keeps playing; Unity's Stop halts the clip the source is
        /// playing.
        /// </summary>
        public void Stop()
        {
        }
    }

    /// <summary>
    /// Has no clips and plays nothing, unlike Unity's Animation.
    /// </summary>
    public class Animation : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// No members, so nothing here calls into Java, as Unity's class does on Android.
    /// </summary>
    public class AndroidJavaObject
    {
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
    }
}
