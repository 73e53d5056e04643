// A plain stand-in for the Unity engine, which can't run here: only the members called.
using System;
using System.IO;
using System.Threading.Tasks;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public static void Destroy(Object obj, float t)
        {
            Task.Delay(TimeSpan.FromSeconds(t / Time.timeScale)).ContinueWith(_ => obj.destroyed = true);
        }

        public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }
    }

    public class Component : Object { public Transform transform; }

    public class Transform : Object { public GameObject gameObject; }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        public T AddComponent<T>() where T : Component, new()
        {
            // Each component gets its own new Transform here, unlike Unity, where all components
            // of a GameObject share one.
            return new T { transform = new Transform { gameObject = this } };
        }
    }

    public class TextAsset : Object { public string text; }

    public static class Resources
    {
        public static Object Load(string path)
        {
            path = Path.Combine("Resources", path + ".txt");
            return File.Exists(path) ? new TextAsset { text = File.ReadAllText(path) } : null;
        }
    }

    public static class Time { public static float timeScale = 1; }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }
}
