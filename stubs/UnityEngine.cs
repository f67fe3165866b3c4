// A plain stand-in for the Unity engine, which can't run here: only what the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Unity also gives false for a destroyed object, but this stub checks only for null.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;

        public static T FindObjectOfType<T>() =>
            GameObject.scene.Where(g => g.activeSelf).Reverse().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new();
        internal List<Component> components = new();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// Unity calls Start by itself before the first frame, but this stub never does.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                Call(component, methodName);
        }

        static void Call(Component component, string methodName) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Transform : Component, IEnumerable
    {
        List<Transform> children = new();

        /// <summary>
        /// Unity also detaches the transform from its old parent, but this stub only appends.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class Sprite : Object { }
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public struct Color
    {
        public float r, g, b;
        public static Color white => new() { r = 1, g = 1, b = 1 };
    }

    public class SpaceAttribute : System.Attribute { public SpaceAttribute(float height) { } }
    public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; }
    public class Text : Component { public string text; }
}
