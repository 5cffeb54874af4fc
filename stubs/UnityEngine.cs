// Stand-in for the Unity engine: only the members this project calls.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public bool destroyed;

        public static void Destroy(Object obj) => obj.destroyed = true;
    }

    public class GameObject : Object
    {
        // Wakes the component as the engine does.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)System.Math.Round(f);
    }

    public class TooltipAttribute : System.Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }
}
