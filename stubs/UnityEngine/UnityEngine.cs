// A stand-in for the Unity engine's API: only the members that the game's scripts, the example and
// the tests call. No rendering, physics or scene loading; the host (the example) sets the input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum Space { World }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude => MathF.Sqrt(x * x + y * y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public class GameObject
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();

        public GameObject() { transform = AddComponent<Transform>(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the named method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value)
        {
            // When no component has the method, nothing happens here, whereas Unity logs an error
            // by default.
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;
    }

    public class Camera : Component
    {
        public static Camera main;
        public float orthographicSize;
        public Vector3 ScreenToViewportPoint(Vector3 position) =>
            new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
    }

    public class Collider2D : Component { }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown, mouseButton;
        public static Touch[] touches = new Touch[0];
        /// <summary>
        /// The button number is ignored, unlike Unity, which answers for each button.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => mouseButtonDown;
        public static bool GetMouseButton(int button) => mouseButton;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1000 by 600, where Unity reports the real display.
        /// </summary>
        public static int width = 1000, height = 600;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at a sixtieth of a second, where Unity gives each frame's real time.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory for the process, unlike Unity, which saves them between runs.
        /// </summary>
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteKey(string key) => values.Remove(key);
    }
}
