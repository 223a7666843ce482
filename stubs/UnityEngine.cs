// Stand-in for the Unity engine: not Unity, only the members the game's scripts call, keeping what
// is set, and a fixed-step frame loop (Engine) that the console host drives in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop: builds a scene, calls Awake, Start and Update on its scripts, resumes
    /// coroutines in game time and applies Destroy and LoadScene at the end of a frame.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;
        public static List<(string name, Action build)> Scenes;
        public static int active;
        public static bool quit;
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<Object> doomed = new();
        internal static bool building;
        internal static int? pending;
        static readonly List<Routine> routines = new();
        static double now;

        class Routine { public MonoBehaviour owner; public IEnumerator steps; public double at; }

        public static void Start(List<(string name, Action build)> scenes)
        {
            Scenes = scenes;
            quit = false;
            now = 0;
            Load(0);
        }

        static void Load(int index)
        {
            if (index < 0 || index >= Scenes.Count)
            {
                Debug.LogError("Scene " + index + " is not in the build");
                return;
            }
            foreach (GameObject o in objects.ToArray()) o.Kill();
            routines.Clear();
            active = index;
            Console.WriteLine("scene " + Scenes[index].name);
            building = true;
            Scenes[index].build();
            building = false;
            List<MonoBehaviour> scripts = Scripts(true);
            // Unity calls Awake only on active objects, but this calls it on every script in the
            // scene, inactive ones included, and the next line does the same for Start.
            foreach (MonoBehaviour s in scripts) Call(s, "Awake");
            foreach (MonoBehaviour s in scripts) Begin(s);
        }

        /// <summary>Calls Start once, before the script's first Update.</summary>
        static void Begin(MonoBehaviour script)
        {
            if (script.started) return;
            script.started = true;
            Call(script, "Start");
        }

        static List<MonoBehaviour> Scripts(bool all) =>
            objects.Where(o => all || o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0 && !quit; i--) Frame();
        }

        public static void Frame()
        {
            now += Step;
            foreach (MonoBehaviour s in Scripts(false))
            {
                Begin(s);
                Call(s, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                // A coroutine stops here only when its owner is destroyed; in Unity, deactivating
                // the owner's object stops it too.
                if (r.owner == null) routines.Remove(r);
                else if (now + 1e-4 >= r.at) Advance(r);
            }
            Input.keys.Clear();
            foreach (Object o in doomed) o.Kill();
            doomed.Clear();
            if (pending is int index)
            {
                pending = null;
                Load(index);
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps) =>
            Advance(new Routine { owner = owner, steps = steps });

        static void Advance(Routine r)
        {
            routines.Remove(r);
            if (r.steps.MoveNext())
            {
                r.at = now + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(r);
            }
        }

        static GameObject Find(string name)
        {
            GameObject found = objects.Find(o => o.name == name && o.activeInHierarchy);
            if (found == null) Console.WriteLine("no active object " + name);
            return found;
        }

        public static void Click(string name)
        {
            Button button = Find(name)?.GetComponent<Button>();
            if (button != null && button.interactable) button.onClick.Invoke();
        }

        public static void Pointer(string name, bool down)
        {
            foreach (Component c in Find(name)?.components.ToArray() ?? new Component[0])
            {
                if (down && c is IPointerDownHandler press) press.OnPointerDown(new PointerEventData());
                if (!down && c is IPointerUpHandler release) release.OnPointerUp(new PointerEventData());
            }
        }

        public static void Key(KeyCode key) => Input.keys.Add(key);

        /// <summary>Both objects' scripts get OnCollisionEnter2D with the other one.</summary>
        public static void Collide(string first, string second)
        {
            GameObject a = Find(first), b = Find(second);
            if (a == null || b == null) return;
            foreach ((GameObject self, GameObject other) in new[] { (a, b), (b, a) })
            {
                foreach (MonoBehaviour s in self.components.OfType<MonoBehaviour>()) Call(s, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        public static void Look()
        {
            Console.WriteLine("scene " + Scenes[active].name);
            foreach (GameObject o in objects)
            {
                int depth = 1;
                for (Transform p = o.transform.parent; p != null; p = p.parent) depth++;
                IEnumerable<string> words = new[] { o.name, o.activeInHierarchy ? "on" : "off" }
                    .Concat(o.components.Select(c => c.State).Where(s => s != null));
                Console.WriteLine(new string(' ', 2 * depth) + string.Join(" ", words));
            }
        }
    }

    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        internal virtual void Kill() => destroyed = true;

        public static void Destroy(Object obj) => Engine.doomed.Add(obj);

        /// <summary>A destroyed object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag: unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script && !Engine.building) Engine.Call(script, "Awake");
            return component;
        }

        internal override void Kill()
        {
            base.Kill();
            components.ForEach(c => c.Kill());
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>What the host's look shows of this component, or null.</summary>
        internal virtual string State => null;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Only a flag here: Frame still calls Update on disabled scripts, while Unity skips Update
        /// for a disabled MonoBehaviour.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Returns nothing here, where Unity returns the Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Vector4(1f, 1f, 1f, 1f);
        internal override string State => $"sprite {sprite?.name} at {transform.position} color {color}";
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal override string State => "velocity " + velocity;
    }

    public class Animator : Behaviour
    {
        string state;
        /// <summary>
        /// Only records the state name for look; no animation runs, unlike Unity.
        /// </summary>
        public void Play(string stateName) => state = stateName;
        internal override string State => "animation " + state;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Prints the clip's name instead of playing audio.
        /// </summary>
        public void Play() => Console.WriteLine("plays sound " + clip?.name);
        internal override string State => "sound " + clip?.name;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static implicit operator Color(Vector4 v) => new Color { r = v.x, g = v.y, b = v.z, a = v.w };
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Always Step, 0.02 s, while Unity gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime => Engine.Step;
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new();
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    /// <summary>Ints kept in PlayerPrefs.txt in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        /// <summary>
        /// Only ints are kept, unlike Unity, which also stores floats and strings.
        /// </summary>
        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

        /// <summary>
        /// Writes the whole file on each call, while Unity keeps changes in memory until Save or
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>A load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.active };
        public static void LoadScene(string name) => Engine.pending = Engine.Scenes.FindIndex(s => s.name == name);
        public static void LoadScene(int buildIndex) => Engine.pending = buildIndex;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        internal override string State => enabled ? $"text \"{text}\"" : "text hidden";
    }

    public class Image : Behaviour
    {
        internal override string State => enabled ? "image shown" : "image hidden";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly ButtonClickedEvent onClick = new();
        internal override string State => interactable ? "button open" : "button locked";

        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action listener) => listeners += listener;
            public void Invoke() => listeners?.Invoke();
        }
    }
}
