// Stand-in for the Unity engine (UnityEngine), which this machine lacks: only the members that the
// scripts in src/ call, doing the engine's own work for them (objects, components, lifecycle,
// coroutines, PlayerPrefs, WWW over real HTTP), plus the class Engine for the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>The host's part: runs frames, and records what the scripts asked of the engine.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>The scene asked for last by SceneManager.LoadScene: its index or its name.</summary>
        public static object LoadedScene { get; internal set; }

        /// <summary>True once Application.Quit was called.</summary>
        public static bool QuitCalled { get; internal set; }

        /// <summary>Empties the scene, the coroutines, PlayerPrefs and the records.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            PlayerPrefs.DeleteAll();
            LoadedScene = null;
            QuitCalled = false;
        }

        /// <summary>Runs one frame of Time.deltaTime, in real time too: Start, FixedUpdate, Update, coroutines.</summary>
        public static void Frame()
        {
            var due = routines.ToArray();
            foreach (var b in Behaviours())
                if (!b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in Behaviours())
                if (b.started) Call(b, "FixedUpdate");
            foreach (var b in Behaviours())
                if (b.started) Call(b, "Update");
            foreach (var r in due)
                if (routines.Contains(r) && !(r.steps.Current is WWW w && !w.isDone)) Step(r);
            Thread.Sleep(TimeSpan.FromSeconds(Time.deltaTime));
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>()
                .Where(b => b.enabled && b.gameObject.activeInHierarchy);

        /// <summary>Calls a script's lifecycle method by name; an exception is printed and play goes on.</summary>
        static void Call(MonoBehaviour b, string method)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { m?.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        /// <summary>An object has come into or gone out of the active hierarchy, with its active children.</summary>
        internal static void Switch(GameObject go, bool on)
        {
            if (!on) routines.RemoveAll(r => r.owner.gameObject == go);
            // Going inactive calls nothing on the scripts. Unity calls OnDisable there.
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray())
                if (on && go.activeInHierarchy) Wake(b);
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) Switch(child.gameObject, on);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            try { if (!r.steps.MoveNext()) routines.Remove(r); }
            catch (Exception e) { Debug.Log(e); routines.Remove(r); }
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o != null;

        /// <summary>Copies an object with its components; the copy wakes as a new one would.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            // Only the object's own components are copied, shallowly. Unity's Instantiate also
            // clones the children and remaps references inside the copied hierarchy.
            var copy = new GameObject(original.name + "(Clone)");
            copy.SetActive(false);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var c in original.components)
                if (!(c is Transform)) copy.components.Add(c.CopyTo(copy));
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Switch(this, !was);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (var child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        /// <summary>Adds a component and what its [RequireComponent] names; on an active object a script wakes at once.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) Engine.Wake(b);
            return c;
        }

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);

        internal Component CopyTo(GameObject to)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            if (c is MonoBehaviour b) b.awoken = b.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Quaternion rotation;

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

        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
    }

    public class Renderer : Behaviour { }
    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }
    public class Canvas : Behaviour { }
    public class AudioClip : Object { }
    public class Sprite : Object { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>A rotation kept as the Euler angles it was made from.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    /// <summary>Typed values by key; a missing key, or one of another type, reads as 0, 0f or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// The values live only in memory and are cleared by DeleteAll or Engine.Reset. Unity's
        /// PlayerPrefs persist between runs.
        /// </summary>
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        /// <summary>
        /// Only the flag is set and play goes on. A Unity player closes.
        /// </summary>
        public static void Quit() => Engine.QuitCalled = true;

        /// <summary>The folder that the environment variable UNITY_PERSISTENT_DATA_PATH names, else the temp folder.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.GetTempPath();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        /// <summary>The stand-in holds no assets, so there is nothing to unload.</summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Time
    {
        /// <summary>
        /// The value is fixed. Unity's deltaTime is the measured duration of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public sealed class WaitForEndOfFrame { }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>A GET, or a POST of a form, over real HTTP; a coroutine that yields it resumes when it is done.</summary>
    public sealed class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> body;
        string failure;

        public WWW(string url) { body = Fetch(() => client.GetAsync(url)); }
        public WWW(string url, WWWForm form) { body = Fetch(() => client.PostAsync(url, new FormUrlEncodedContent(form.fields))); }

        async Task<byte[]> Fetch(Func<Task<HttpResponseMessage>> send)
        {
            try
            {
                using var response = await send();
                if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                return await response.Content.ReadAsByteArrayAsync();
            }
            catch (Exception e) { failure = e.Message; return new byte[0]; }
        }

        public bool isDone => body.IsCompleted;
        public string text => isDone ? Encoding.UTF8.GetString(body.Result) : "";
        public int bytesDownloaded => isDone ? body.Result.Length : 0;
        /// <summary>Why the request failed, or null while it runs and when it succeeded.</summary>
        public string error => isDone ? failure : null;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MultilineAttribute : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only the request is recorded, and the current objects stay. Unity replaces the scene and
        /// destroys its objects.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadedScene = sceneBuildIndex;
        public static void LoadScene(string sceneName) => Engine.LoadedScene = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>The base of the UI components.</summary>
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Text : EventSystems.UIBehaviour
    {
        public string text = "";
    }

    public class Image : EventSystems.UIBehaviour
    {
        public Sprite sprite;
    }
}
