// A plain stand-in of the Unity engine, for running the game's scripts outside Unity: only the
// members that the scripts and the example (which does Unity's part) call. It is not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>A destroyed GameObject leaves the scene at once.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                GameObject.live.Remove(gameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Calls the public method of that name on each component that has one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        public static GameObject FindWithTag(string tag)
        {
            return live.Find(gameObject => gameObject.active && gameObject.tag == tag);
        }
    }

    /// <summary>Saved values, held in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out var value) ? value : 0;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        /// <summary>Where the mouse was clicked for this OnGUI pass, set by the host; null for none.</summary>
        public static (float x, float y)? click;

        public static bool Button(Rect position, string text)
        {
            return click is (float x, float y)
                && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
