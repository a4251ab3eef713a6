// A plain stand-in for the Unity engine, which this machine lacks: only what src/ calls, plus the
// scene list and the records that example/ reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public class Object { public string name; }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        // Runs the coroutine to its end at once; a yielded WWW is already finished.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is IEnumerator inner) StartCoroutine(inner);
        }
    }

    public class GameObject : Object
    {
        // The loaded scene's objects; example/ clears it to load another scene.
        public static readonly List<GameObject> Scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Scene.Add(this);
        }

        public static GameObject Find(string name) { return Scene.Find(g => g.name == name); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Only appends to the new parent's children; Unity also removes the transform from its old
        /// parent's children and updates its parent.
        /// </summary>
        public void SetParent(Transform parent) { parent.children.Add(this); }
        public Transform GetChild(int index) { return children[index]; }
        public Transform FindChild(string name) { return children.Find(c => c.name == name); }
    }

    public class Canvas : Behaviour { }
    public class Camera : Behaviour { }
    public class Texture2D : Object { }
    public class Sprite : Object { }
    public struct Vector3 { }

    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static string dataPath = Environment.CurrentDirectory;
        // What LoadLevel, OpenURL and Quit were last asked for.
        public static string loadedLevelName;
        public static string openedURL;
        public static bool quitRequested;

        /// <summary>
        /// These only record the request, whereas Unity loads the level, opens the address or
        /// quits. In Unity, loadedLevelName is also read-only and names the level actually loaded.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; }
        public static void OpenURL(string url) { openedURL = url; }
        public static void Quit() { quitRequested = true; }
    }

    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
    }

    public class WWW : IDisposable
    {
        // The setting SERVICES_URL points every address at the stand-in server: its scheme, host
        // and port replace the address's own.
        public static string services = Environment.GetEnvironmentVariable("SERVICES_URL");
        static readonly HttpClient client = new HttpClient();
        readonly string url;
        public string error;
        public byte[] bytes = new byte[0];

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            if (!string.IsNullOrEmpty(services)) url = services.TrimEnd('/') + new Uri(url).PathAndQuery;
            var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
            try
            {
                var reply = client.Send(request);
                bytes = reply.Content.ReadAsByteArrayAsync().Result;
                if (!reply.IsSuccessStatusCode) error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
            }
            catch (Exception e) { error = e.Message; }
        }

        /// <summary>
        /// The request finishes inside the constructor, so isDone is fixed at true; Unity's WWW
        /// downloads in the background and is done only once the reply is in.
        /// </summary>
        public bool isDone { get { return true; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public string data { get { return text; } }
        // The texture is named by the address it was loaded from.
        public Texture2D texture { get { return error == null ? new Texture2D { name = url } : null; } }
        // Releases the reply's buffer.
        public void Dispose() { bytes = null; }
    }
}
