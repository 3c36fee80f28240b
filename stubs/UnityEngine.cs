// Stand-in for the Unity engine, not Unity itself: only the members that the game's scripts,
// example/ and tests/ call, with a small frame loop of its own (Engine) in place of the player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// The host's side: scenes registered by name, loading, frames, and the PlayerPrefs file.
    /// </summary>
    public static class Engine
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static bool building;
        static AsyncOperation loading;
        static string loadingName;
        static int frameCount;
        static double time;

        public static void register(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void setPrefsFile(string path)
        {
            PlayerPrefs.load(path);
        }

        /// <summary>
        /// Ends every object and coroutine of the old scene, builds the new one, then runs Awake and
        /// OnEnable on each active object in creation order.
        /// </summary>
        public static void loadScene(string name)
        {
            objects = new List<GameObject>();
            coroutines = new List<Coroutine>();
            loading = null;
            building = true;
            scenes[name]();
            building = false;
            foreach (GameObject item in objects.ToList())
            {
                if (item.activeInHierarchy)
                {
                    enable(item.components, true);
                }
            }
        }

        /// <summary>
        /// One frame of 1/60 s of scaled time: pending Starts, Updates, coroutines, then scene loading.
        /// A scene switches on the first frame that begins with allowSceneActivation true, so the
        /// frame that allows it still shows the old scene.
        /// </summary>
        public static void frame()
        {
            bool allowed = loading != null && loading.allowSceneActivation;
            frameCount++;
            time += Time.deltaTime;
            List<Behaviour> behaviours = objects.SelectMany(item => item.components.OfType<Behaviour>()).ToList();
            foreach (Behaviour item in behaviours)
            {
                if (!item.started && live(item))
                {
                    item.started = true;
                    send(item, "Start");
                }
            }
            foreach (Behaviour item in behaviours)
            {
                if (item.started && live(item))
                {
                    send(item, "Update");
                }
            }
            foreach (Coroutine item in coroutines.ToList())
            {
                if (coroutines.Contains(item) && frameCount > item.frame && time >= item.until
                    && (item.operation == null || item.operation.isDone))
                {
                    step(item);
                }
            }
            if (loading == null)
            {
                return;
            }
            if (loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            }
            else if (allowed)
            {
                AsyncOperation done = loading;
                loadScene(loadingName);
                done.progress = 1;
                done.isDone = true;
            }
        }

        /// <summary>
        /// Runs frames for that many seconds, calling after (if given) when each frame ends.
        /// </summary>
        public static void run(float seconds, Action after = null)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++)
            {
                frame();
                after?.Invoke();
            }
        }

        internal static AsyncOperation loadAsync(string name)
        {
            loading = new AsyncOperation();
            loadingName = name;
            return loading;
        }

        internal static Coroutine startCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine };
            coroutines.Add(coroutine);
            step(coroutine);
            return coroutine;
        }

        static void step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            object current = coroutine.routine.Current;
            coroutine.frame = frameCount;
            coroutine.operation = current as AsyncOperation;
            coroutine.until = current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        static bool live(Behaviour behaviour)
        {
            return behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Awake (the first time) and OnEnable, or OnDisable, on these behaviours; while a scene is
        /// being built nothing runs yet.
        /// </summary>
        internal static void enable(IEnumerable<Component> components, bool on)
        {
            if (building)
            {
                return;
            }
            foreach (Behaviour item in components.OfType<Behaviour>().ToList())
            {
                if (on && !item.awoken)
                {
                    item.awoken = true;
                    send(item, "Awake");
                }
                if (item.awoken && item.enabled)
                {
                    send(item, on ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, private or public and without parameters, if the type has one.
        /// </summary>
        internal static void send(Component component, string method)
        {
            Type type = component.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(type, method)] = info;
            }
            info?.Invoke(component, null);
        }
    }

    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(item => item.activeInHierarchy).SelectMany(item => item.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(item => item.name == name && item.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy)
            {
                changed(value);
            }
        }

        void changed(bool on)
        {
            Engine.enable(components, on);
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    child.changed(on);
                }
            }
        }

        /// <summary>
        /// UnityEvent fields left empty get an event, as the editor's serializer gives them.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.FieldType == typeof(UnityEvent) && field.GetValue(component) == null)
                {
                    field.SetValue(component, new UnityEvent());
                }
            }
            components.Add(component);
            if (component is Behaviour && activeInHierarchy)
            {
                Engine.enable(new[] { component }, true);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>
        /// The object itself, then depth first the children whose activeSelf is true.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>(components.OfType<T>());
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    found.AddRange(child.GetComponentsInChildren<T>());
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// A method that no component has is skipped silently here, while Unity's SendMessage by
        /// default requires a receiver and logs an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component item in components.ToList())
            {
                Engine.send(item, methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                if (awoken && gameObject.activeInHierarchy)
                {
                    Engine.send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Coroutines here are not tied to their behaviour, so deactivating its object does not
        /// stop them, unlike Unity, which stops them when the GameObject is deactivated.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.startCoroutine(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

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
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        /// <summary>
        /// Parameters are only recorded here; nothing reads them and no animation plays, unlike
        /// Unity's Animator, which drives its state machine from them.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            values[name] = value;
        }

        public void SetTrigger(string name)
        {
            values[name] = true;
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal int frame;
        internal double until;
        internal AsyncOperation operation;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Each frame advances a fixed timeScale/60, unlike Unity, where deltaTime follows the
        /// measured frame time; at timeScale 2 a frame advances 1/30 s, so WaitForSeconds(1) ends
        /// after about 30 frames.
        /// </summary>
        public static float deltaTime => timeScale / 60;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// max is left out; where max is not above min, gives min.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        /// <summary>
        /// max is included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * random.Next(16777217) / 16777216f;
        }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max)
        {
            // Math.Clamp throws ArgumentException when min exceeds max, while Unity's Mathf.Clamp
            // does not throw.
            return Math.Clamp(value, min, max);
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static float Pow(float f, float p)
        {
            return MathF.Pow(f, p);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Writes to standard output, unlike Unity, which logs to its console and player log,
            // so game log lines interleave with Program's printed lines.
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    /// <summary>
    /// Kept in memory; when the host gives a file, loaded from it and rewritten on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Every set rewrites the file at once, unlike Unity, which writes prefs to disk on
            // PlayerPrefs.Save or on quit.
            save();
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            save();
        }

        internal static void load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (JsonProperty item in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
            {
                values[item.Name] = item.Value.ValueKind == JsonValueKind.Number ? item.Value.GetInt32() : item.Value.GetString();
            }
        }

        static void save()
        {
            if (file != null)
            {
                File.WriteAllText(file, JsonSerializer.Serialize(values));
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
