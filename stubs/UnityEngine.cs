// A stand-in for the Unity engine, with only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z) { public static Vector3 zero => default; }

    public struct Quaternion { public static Quaternion identity => default; }

    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject obj = new GameObject();
            obj.SetActive(original.activeSelf);
            // Unity clones children too and applies the rotation; this stub ignores the rotation
            // and makes shallow copies of only the components after the Transform, with no
            // children.
            obj.components.AddRange(original.components.Skip(1).Select(component => (Component)component.MemberwiseClone()));
            obj.components.ForEach(component => component.gameObject = obj);
            obj.transform.position = position;
            return obj;
        }
    }

    public class Sprite : Object { }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        // Every parent here sits at the origin.
        public Vector3 position { get => localPosition; set => localPosition = value; }
        public Transform parent { get; set { field = value; value.children.Add(this); } }
        public Transform GetChild(int index) => children[index];
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];
        public GameObject() => AddComponent<Transform>();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T() { gameObject = this });
            return (T)components[^1];
        }
        /// <summary>
        /// Only non-public instance methods are found, and an object without one is skipped
        /// silently; Unity also calls public ones.
        /// </summary>
        public void SendMessage(string methodName) => components.ForEach(component =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null));
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Sprite sprite; }
    public class Text : MonoBehaviour { public string text; }
}
