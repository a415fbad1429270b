// Stand-in for the Unity engine (it can't run here): the frame loop, the scripts' messages,
// coroutines and Invoke, scenes, time, input, saved settings and the log. The class Engine is
// the host's side of the stand-in; the example program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 0.02f;
        const float Eps = 0.0001f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int frame;
        internal static int pendingScene = -1;
        internal static AsyncOperation pendingAsync;
        public static bool quit;

        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public double due;
            public int frame;
            public bool done;
        }

        public static void Log(string line) => Console.WriteLine(line);

        /// <summary>Registers a scene; its index is the order of registration.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        /// <summary>An object by name, an active one first.</summary>
        public static GameObject Find(string name) =>
            GameObject.Find(name) ?? objects.FirstOrDefault(g => g.name == name);

        /// <summary>The first component of that type on an active object.</summary>
        public static Component FindComponent(Type type) => Active().FirstOrDefault(type.IsInstanceOfType);

        internal static IEnumerable<Component> Active() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();

        public static void UsePrefs(string file) => PlayerPrefs.Load(file);
        public static IEnumerable<string> Prefs() => PlayerPrefs.Lines();

        /// <summary>Holds a key down for one frame.</summary>
        public static void Press(KeyCode key)
        {
            Input.pressed = key;
            Step();
            Input.pressed = null;
        }

        /// <summary>Reports a contact between two objects to both objects' scripts.</summary>
        public static void Contact(string kind, GameObject a, GameObject b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                object arg = kind == "hit" ? new Collision { gameObject = other }
                    : (object)(other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
                string message = kind == "hit" ? "OnCollisionEnter" : kind == "leave" ? "OnTriggerExit" : "OnTriggerEnter";
                foreach (var s in self.components.OfType<MonoBehaviour>().ToList())
                    Call(s, message, arg);
            }
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameLength) && !quit; i++) Step();
        }

        /// <summary>One frame: Start, FixedUpdate and physics, Update, coroutines and Invoke, then
        /// destructions and a pending scene load.</summary>
        public static void Step()
        {
            frame++;
            Time.unscaledTime += FrameLength;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> waiting;
            while ((waiting = Scripts().Where(b => !b.started).ToList()).Count > 0)
                foreach (var b in waiting)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            // Each Step runs FixedUpdate and one physics step exactly once, using that frame's
            // deltaTime. Unity instead runs them on its own fixed timestep, zero or more times a
            // frame.
            if (Time.timeScale > 0)
            {
                foreach (var b in Scripts()) Call(b, "FixedUpdate");
                foreach (var r in Active().OfType<Rigidbody>()) r.Step(Time.deltaTime);
            }
            foreach (var b in Scripts()) Call(b, "Update");
            foreach (var r in routines.ToList())
                if (!r.done && r.frame < frame && Time.time >= r.due - Eps) Advance(r);
            routines.RemoveAll(r => r.done);
            foreach (var i in invokes.Where(i => Time.time >= i.due - Eps).ToList())
            {
                invokes.Remove(i);
                if (i.owner) Call(i.owner, i.method);
            }
            foreach (var d in doomed.Where(d => Time.time >= d.due - Eps).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
            // Here progress rises by 0.1 at the end of each Step, so an async load finishes on the
            // tenth such Step. In Unity, progress follows the real loading instead.
            if (pendingAsync != null && (pendingAsync.progress = Math.Min(1, pendingAsync.progress + 0.1f)) >= 1 - Eps)
            {
                pendingAsync.isDone = true;
                pendingScene = pendingAsync.scene;
            }
            if (pendingScene >= 0) LoadScene();
        }

        static IEnumerable<MonoBehaviour> Scripts() => Active().OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed);

        static void LoadScene()
        {
            int index = pendingScene;
            pendingScene = -1;
            pendingAsync = null;
            if (index < 0 || index >= scenes.Count)
            {
                Log("Error: no scene " + index);
                return;
            }
            foreach (var g in objects.ToList()) DestroyNow(g);
            routines.Clear();
            invokes.Clear();
            doomed.Clear();
            Application.loadedLevel = index;
            Log("scene: " + scenes[index].name);
            building = true;
            scenes[index].build();
            building = false;
            foreach (var g in objects.Where(g => g.transform.parent is null).ToList()) ActiveChanged(g);
        }

        /// <summary>Runs Awake on a script's first activation and OnEnable on every one.</summary>
        internal static void Enable(MonoBehaviour b)
        {
            if (building || b.enabled || b.destroyed || !b.gameObject.activeInHierarchy) return;
            b.enabled = true;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            Call(b, "OnEnable");
        }

        internal static void ActiveChanged(GameObject g)
        {
            foreach (var b in Component.Tree(g.transform).SelectMany(t => t.gameObject.components).OfType<MonoBehaviour>().ToList())
            {
                if (b.gameObject.activeInHierarchy)
                    Enable(b);
                else if (b.enabled)
                {
                    b.enabled = false;
                    StopCoroutines(b, null);
                }
            }
        }

        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        public static void LogException(Exception e) =>
            Log("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());

        internal static void StartCoroutine(MonoBehaviour owner, string name, IEnumerator body)
        {
            if (body == null) return;
            var r = new Routine { owner = owner, name = name, body = body };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more) r.done = true;
            if (r.done) return;
            r.frame = frame;
            r.due = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (var r in routines.Where(r => r.owner == owner && (name == null || r.name == name)))
                r.done = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.time + time));

        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(i => i.owner == owner && i.method == method);

        internal static void DestroyLater(Object obj, float t) => doomed.Add((obj, Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            obj.destroyed = true;
            if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)obj;
            foreach (Transform child in g.transform) DestroyNow(child.gameObject);
            g.transform.parent = null;
            foreach (var part in g.components)
            {
                part.destroyed = true;
                if (part is MonoBehaviour b) StopCoroutines(b, null);
            }
            objects.Remove(g);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static double time, unscaledTime;
        public static float deltaTime => Engine.FrameLength * timeScale;
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress;
        public bool isDone;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) => Engine.pendingScene = index;
        public static void LoadLevel(string name) => LoadLevel(Engine.SceneIndex(name));
        public static AsyncOperation LoadLevelAsync(int index) => Engine.pendingAsync = new AsyncOperation { scene = index };
        public static AsyncOperation LoadLevelAsync(string name) => LoadLevelAsync(Engine.SceneIndex(name));
        /// <summary>
        /// This only logs the address, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Engine.Log("url: " + url);

        /// <summary>
        /// This logs and sets quit, which stops Wait from stepping any further frames. Unity closes
        /// the player instead.
        /// </summary>
        public static void Quit()
        {
            Engine.Log("quit");
            Engine.quit = true;
        }
    }

    public enum KeyCode { B, Escape }

    public static class Input
    {
        internal static KeyCode? pressed;
        /// <summary>The tilt; the host sets it.</summary>
        public static Vector3 acceleration;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
        /// <summary>
        /// Both methods read the one key that Press holds for a single Step, so held and
        /// just-pressed are the same here. In Unity, GetKey stays true for every frame the key is
        /// held.
        /// </summary>
        public static bool GetKey(KeyCode key) => pressed == key;
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        static string file;

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();

        /// <summary>Writes the file the host named, one key=value a line; texts are quoted.</summary>
        public static void Save()
        {
            // This writes nothing unless the host named a file through UsePrefs. Unity's Save
            // always writes to the platform's storage.
            if (file != null) File.WriteAllLines(file, Lines());
        }

        internal static IEnumerable<string> Lines() => values.Select(kv => kv.Key + "=" + (kv.Value is string s ? "\"" + s + "\"" : kv.Value));

        internal static void Load(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
            {
                string key = line.Substring(0, line.IndexOf('=')), value = line.Substring(key.Length + 1);
                if (value.StartsWith("\"")) SetString(key, value.Trim('"'));
                else SetInt(key, int.Parse(value));
            }
        }
    }

    public static class Screen
    {
        static int timeout;
        public static int sleepTimeout
        {
            get => timeout;
            // Setting it only logs the value, whereas on a device Unity changes when the screen
            // dims.
            set => Engine.Log("screen: sleep timeout " + (timeout = value));
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
    }
}
