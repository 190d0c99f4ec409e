// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members the
// game's scripts call, plus the marks the host in example/ reads to play the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Set by Destroy; the host removes the object at the end of the frame.</summary>
        public bool destroyed { get; private set; }

        /// <summary>Set by DontDestroyOnLoad; the host keeps the object across scene loads.</summary>
        public bool keptOnLoad { get; private set; }

        public static void Destroy(Object obj) => obj.destroyed = true;

        public static void DontDestroyOnLoad(Object target) => target.keptOnLoad = true;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class TouchScreenKeyboard { }

    /// <summary>Key-value store held for the run; a missing key reads 0 or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public static int GetInt(string key) => valores.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => valores[key] = value;

        public static string GetString(string key) => valores.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetString(string key, string value) => valores[key] = value;

        public static void DeleteAll() => valores.Clear();
    }

    public static class Time
    {
        /// <summary>Seconds of the current frame, set by the host.</summary>
        public static float deltaTime { get; set; }
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();

        /// <summary>As Unity's int overload, max is left out.</summary>
        public static int Range(int min, int max) => gerador.Next(min, max);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f, 1f);

        public static Color white => new Color(1f, 1f, 1f, 1f);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }
}
