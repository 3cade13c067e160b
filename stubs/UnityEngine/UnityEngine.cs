// A stand-in for Unity's UnityEngine, UnityEngine.UI and UnityEngine.SceneManagement, written from
// what this project's scripts, start and tests call; it is not Unity and holds none of its code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        // The loaded scene's objects; Application.LoadLevel empties it.
        internal static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();
        public string name, tag;

        public GameObject(string name = "", string tag = "")
        {
            this.name = name;
            this.tag = tag;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        // Calls the method, private as it may be, on each component that has it.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(o => o.tag == tag);
        }

        // The loaded scene's objects and components of type T, in the order they were made.
        public static T[] FindObjectsOfType<T>()
        {
            return scene.SelectMany(o => o.components.Prepend<object>(o)).OfType<T>().ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Sprite
    {
        public string name;
    }

    public class SerializeFieldAttribute : Attribute { }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        // Only records the level and drops the old scene's objects: whoever plays the engine builds the new one.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            GameObject.scene.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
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
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
