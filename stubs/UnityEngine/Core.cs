// Stands in for the engine: objects, components and their lifecycle, run one frame a call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Invoke(string method)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Run(() => m.Invoke(this, null));
        }

        // As the engine does, an exception in a script is logged and the frame goes on.
        internal void Run(Action script)
        {
            try
            {
                script();
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.ToString());
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
        }
    }

    public class GameObject : Object
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        /// <summary>Awake runs here; Start runs before the component's first frame.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T c = new T();
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            c.Invoke("Awake");
            return c;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            foreach (MonoBehaviour c in components)
            {
                if (c is T t) return t;
            }
            return null;
        }

        internal List<MonoBehaviour> Components
        {
            get { return components; }
        }
    }

    /// <summary>
    /// The engine's own loop, which the example and the tests drive: one Step is one frame
    /// (Start where due, FixedUpdate, Update, then one OnGUI pass that records the screen).
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<string> log = new List<string>();

        public static bool quitRequested;

        public static void Step()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray()) all.AddRange(go.Components);
            foreach (MonoBehaviour c in all)
            {
                if (!c.started)
                {
                    c.started = true;
                    c.Invoke("Start");
                }
            }
            foreach (MonoBehaviour c in all) c.Invoke("FixedUpdate");
            foreach (MonoBehaviour c in all) c.Invoke("Update");
            GUI.BeginPass();
            foreach (MonoBehaviour c in all)
            {
                c.Invoke("OnGUI");
                c.Run(GUI.DrawWindows);
            }
            GUI.EndPass();
        }

        /// <summary>Forgets every object, the screen, the input and the log, for a new start.</summary>
        public static void Reset()
        {
            objects.Clear();
            quitRequested = false;
            GUI.Reset();
            Input.Reset();
            TakeLog();
        }

        /// <summary>A click at a screen point, seen by the next OnGUI pass.</summary>
        public static void Click(float x, float y)
        {
            GUI.pendingClick = new Vector3(x, y, 0);
        }

        /// <summary>Text typed into the field that has the keyboard focus, in the next OnGUI pass.</summary>
        public static void Type(string text)
        {
            GUI.pendingText = text;
        }

        /// <summary>Moves the pointer to a screen point (top-left origin) and holds or lifts its button.</summary>
        public static void Pointer(float x, float y, bool down)
        {
            Input.mousePosition = new Vector3(x, UnityEngine.Screen.height - y, 0);
            Input.buttonDown = down;
        }

        /// <summary>What the last OnGUI pass drew, in drawing order, at screen positions.</summary>
        public static List<Drawn> Shown
        {
            get { return GUI.drawn; }
        }

        internal static void Log(string line)
        {
            lock (log) log.Add(line);
        }

        /// <summary>The Debug.Log lines written since the last call.</summary>
        public static List<string> TakeLog()
        {
            lock (log)
            {
                List<string> lines = new List<string>(log);
                log.Clear();
                return lines;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message == null ? "Null" : message.ToString());
        }
    }

    public static class Time
    {
        private static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static class SystemInfo
    {
        public static string deviceName { get { return Environment.MachineName; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string deviceModel { get { return "PC"; } }
    }

    public enum RuntimePlatform { LinuxPlayer = 13, Android = 11, IPhonePlayer = 8 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>Asks the program that runs the frames to end.</summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool buttonDown;

        public static bool GetMouseButton(int button)
        {
            return button == 0 && buttonDown;
        }

        internal static void Reset()
        {
            mousePosition = Vector3.zero;
            buttonDown = false;
        }
    }

    /// <summary>Kept in a file, as the engine keeps it; Engine can point it at another file.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        private static Dictionary<string, string> values;
        private static string loadedFrom;

        private static Dictionary<string, string> Values()
        {
            if (values == null || loadedFrom != path)
            {
                values = new Dictionary<string, string>();
                loadedFrom = path;
                if (System.IO.File.Exists(path))
                {
                    foreach (string line in System.IO.File.ReadAllLines(path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                }
            }
            return values;
        }

        public static string GetString(string key, string defaultValue)
        {
            lock (typeof(PlayerPrefs))
            {
                string v;
                return Values().TryGetValue(key, out v) ? v : defaultValue;
            }
        }

        public static void SetString(string key, string value)
        {
            lock (typeof(PlayerPrefs))
            {
                Values()[key] = value;
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
                System.IO.File.WriteAllLines(path, lines);
            }
        }
    }
}
