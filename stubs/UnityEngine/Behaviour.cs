// Stand-in for the engine's script side that the input scripts use: components on game objects, the
// messages sent to them, the frame clock (advanced by the host) and one math helper.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public partial class GameObject
    {
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on every component that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, new[] { value });
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    public static class Mathf
    {
        public static float Max(float a, float b) { return a > b ? a : b; }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the start; the host sets it at the start of each frame.
        /// </summary>
        public static float time;
    }
}
