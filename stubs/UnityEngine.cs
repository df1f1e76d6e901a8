// Stand-in for the Unity engine (UnityEngine). Unity is not rebuilt here: this holds only the
// members that src/ calls, plus what the start in example/ needs to play the engine's part
// (Engine: the current scene, its frames and prefabs; Input.Click; GUILayout.Press).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop: the current scene and its objects, scene loads and frames.
    /// </summary>
    public static class Engine
    {
        static List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<GameObject, float>> timedDestroys = new List<KeyValuePair<GameObject, float>>();
        static readonly string[] messages = { "Awake", "Start", "FixedUpdate", "Update", "OnGUI" };
        internal static string PendingScene;

        /// <summary>Builds the objects of the scene of that name; the start sets it.</summary>
        public static Action<string> SceneBuilder;
        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>What a player would see or hear from the engine or a service, one line each.</summary>
        public static void Say(string line) => Console.WriteLine(line);

        /// <summary>Replaces the current scene with a new one, all of its objects built and wired.</summary>
        public static void Load(string name)
        {
            SceneName = name;
            PendingScene = null;
            objects = new List<GameObject>();
            timedDestroys.Clear();
            SceneBuilder(name);
        }

        /// <summary>A blank object kept outside the scene, which only Instantiate brings in.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// One frame: Awake, Start, FixedUpdate, Update and OnGUI of the scripts on active objects,
        /// then timed destroys; a scene asked for is loaded after it. True when one was loaded.
        /// </summary>
        public static bool Frame()
        {
            GUILayout.Drawn = new List<string>();
            foreach (string message in messages)
                foreach (GameObject go in objects.ToArray())
                    foreach (MonoBehaviour script in go.Scripts())
                        if (go.activeSelf && objects.Contains(go)) script.Receive(message);
            for (int i = timedDestroys.Count - 1; i >= 0; i--)
            {
                float left = timedDestroys[i].Value - Time.deltaTime;
                if (left > 0)
                {
                    timedDestroys[i] = new KeyValuePair<GameObject, float>(timedDestroys[i].Key, left);
                    continue;
                }
                objects.Remove(timedDestroys[i].Key);
                timedDestroys.RemoveAt(i);
            }
            Input.EndFrame();
            GUILayout.EndFrame();
            if (PendingScene == null) return false;
            Load(PendingScene);
            return true;
        }

        internal static void Add(GameObject go) => objects.Add(go);

        internal static void Destroy(GameObject go, float t)
        {
            // With no delay, the object leaves the scene at once in this stub; Unity destroys it
            // only after the current Update loop ends.
            if (t <= 0) objects.Remove(go);
            else timedDestroys.Add(new KeyValuePair<GameObject, float>(go, t));
        }
    }

    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only GameObjects can be cloned here, and the copy gets fresh components of the same
            // types, with none of the source's field values and no children; Unity clones the
            // whole hierarchy with its serialized values and also accepts a component.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            foreach (Component component in source.Components)
                if (!(component is Transform)) copy.AddComponent(component.GetType());
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            // A component passed here is left in place; Unity would remove it from its object.
            if (obj is GameObject go) Engine.Destroy(go, t);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag not defined in the project
        /// is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public IReadOnlyList<Component> Components => components;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component, and first what its [RequireComponent] names.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour script) yield return script;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag only gives an empty array in this stub, whereas Unity throws a
            // UnityException for it.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.Objects)
                if (go.activeSelf && go.tag == tag) found.Add(go);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>A script: the engine calls its Awake, Start, FixedUpdate, Update and OnGUI.</summary>
    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        bool awoken, started;

        internal void Receive(string message)
        {
            // Awake runs at the object's first frame in this stub; Unity calls it when the object
            // is loaded or instantiated, before Instantiate returns.
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (message == "Awake" || !enabled) return;
            if (!started)
            {
                started = true;
                Call("Start");
            }
            if (message != "Start") Call(message);
        }

        void Call(string message)
        {
            string key = GetType().FullName + "." + message;
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>Screen units are world units here: ScreenToWorldPoint returns the point as it is.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize;
        public Color backgroundColor;

        public static Camera main
        {
            get
            {
                // Any active object holding a Camera counts here; Unity returns the first enabled
                // camera tagged MainCamera.
                foreach (GameObject go in Engine.Objects)
                    if (go.activeSelf && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Canvas : Behaviour { }

    public class Collider2D : Behaviour { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>Hits the first active object with a Collider2D whose unit square covers the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction argument is never used, and the collider's own shape and size play no
            // part, unlike Unity's physics.
            foreach (GameObject go in Engine.Objects)
            {
                Collider2D collider = go.GetComponent<Collider2D>();
                Vector3 at = go.transform.position;
                if (go.activeSelf && collider != null && Math.Abs(origin.x - at.x) <= 0.5f && Math.Abs(origin.y - at.y) <= 0.5f)
                    return new RaycastHit2D { collider = collider };
            }
            return new RaycastHit2D();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size can be set in this stub so the start can change it; in Unity, Screen.width and
        /// Screen.height are read-only.
        /// </summary>
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 480;
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed in this stub; in Unity, deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Floor(float f) => (float)Math.Floor(f);
    }

    public static class Input
    {
        static bool clicked;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

        /// <summary>A click at that point, seen in the next frame only.</summary>
        public static void Click(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            clicked = true;
        }

        internal static void EndFrame() => clicked = false;
    }

    public static class Application
    {
        public static string LastURL { get; private set; }

        public static void LoadLevel(string name) => Engine.PendingScene = name;

        public static void OpenURL(string url)
        {
            LastURL = url;
            Engine.Say("page opened: " + url);
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
            Engine.Say("the program quits");
        }
    }

    /// <summary>
    /// Ints and strings by key, read at first use and written by Save() as JSON (numbers for ints,
    /// strings for strings) to PLAYERPREFS_FILE where it is set, else to BoardPuzzle/PlayerPrefs.txt
    /// under the user's local application data.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string set && set != ""
            ? set
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "BoardPuzzle", "PlayerPrefs.txt");
        static readonly Dictionary<string, object> values = Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (!File.Exists(file)) return read;
            using (JsonDocument json = JsonDocument.Parse(File.ReadAllText(file)))
                foreach (JsonProperty value in json.RootElement.EnumerateObject())
                    read[value.Name] = value.Value.ValueKind == JsonValueKind.Number ? value.Value.GetInt32() : (object)value.Value.GetString();
            return read;
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetString(string key, string value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
        /// <summary>
        /// Values reach the file here only when Save is called; Unity also writes PlayerPrefs to
        /// disk when the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Played.Add(clip);
            Engine.Say("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class GUIStyle
    {
        public float fixedWidth;
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle textField = new GUIStyle();
        public GUISkin(string name) => this.name = name;
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => scrollPosition;
        public static void EndScrollView() { }
    }

    /// <summary>Records the buttons drawn in a frame; a pressed label answers true once, in the next frame.</summary>
    public static class GUILayout
    {
        static readonly HashSet<string> pressed = new HashSet<string>();

        public static List<string> Drawn { get; internal set; } = new List<string>();

        public static void Press(string label) => pressed.Add(label);

        internal static void EndFrame() => pressed.Clear();

        public static bool Button(string text)
        {
            Drawn.Add(text);
            return pressed.Remove(text);
        }

        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginVertical(string style) { }
        public static void EndVertical() { }
        public static void Space(float pixels) { }
    }
}
