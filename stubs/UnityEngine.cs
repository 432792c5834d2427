// Sustituto mínimo de Unity para ejecutar los scripts sin el motor; no es Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Here Destroy removes the object from the scene list at once and accepts only a GameObject;
    /// Unity destroys at the end of the frame and also accepts components.
    /// </summary>
    public class Object { public static void Destroy(Object obj) => GameObject.scene.Remove((GameObject)obj); }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public string name, tag;
        public bool active = true;
        public Transform transform;
        List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static implicit operator bool(GameObject obj) => scene.Contains(obj);
        /// <summary>
        /// Also finds inactive objects, whereas Unity's GameObject.Find returns only active ones.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => active = value;
        public void SendMessage(string method, object value) => components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call(method, value));

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var b in scene.ToList().Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()))
            {
                if (!b.started)
                {
                    b.Call("Start");
                }
                b.started = true;
                b.Call("Update");
            }
            Input.key = KeyCode.None;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the whole coroutine at once, so WaitForSeconds causes no delay; Unity resumes
            // coroutines over later frames.
            while (routine.MoveNext()) { }
        }

        internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform : Component { public Vector3 position; }
    public class Collider2D : Component { }
    public class Rigidbody2D : Component { public Vector2 velocity; public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y); }
    public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
    public class Animator : Component { public Dictionary<string, int> integers = new(); public void SetInteger(string name, int value) => integers[name] = value; }
    public class SpriteRenderer : Component { public Material material = new(); public Color color; }
    public class Material { public Shader shader; }
    public class Shader { public string name; public static Shader Find(string name) => new() { name = name }; }
    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Color(float r, float g, float b) { public static Color white => new(1, 1, 1); }
    public enum ForceMode2D { Impulse }
    public enum KeyCode { None, Return, Space }
    public static class Input { public static KeyCode key; public static bool GetKeyDown(KeyCode code) => code == key; }
    public static class Time { public static float deltaTime; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static string requested;

        public static void LoadScene(string name, LoadSceneMode mode)
        {
            requested = name;
            GameObject.scene.Clear();
        }
    }
}
