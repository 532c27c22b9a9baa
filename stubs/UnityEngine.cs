// A plain stand-in for the Unity engine: the members that src/ calls, and the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string tag;
        public Transform transform { get; } = new Transform();

        /// <summary>
        /// Unity's constructor argument is the object's name, but here it sets the tag, so
        /// FindGameObjectWithTag finds objects by the string given at construction.
        /// </summary>
        public GameObject(string tag = null)
        {
            this.tag = tag;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.loading.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// An unknown tag gives null here, unlike Unity, which throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    // Every transform is a root: its local and world values are one. Angles read back within 0-360.
    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 localEulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360); }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// The angles are stored as given, without normalising, so Euler(0, -90, 0).eulerAngles
        /// reads -90 here, where Unity reads 270.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 zero => new();

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float t = maxDistanceDelta / Distance(current, target);
            if (!(t < 1f))
                return target;
            return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
        }

        public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class Animation : Component
    {
        string playing;

        public void CrossFade(string animation, float fadeLength) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
        public void Stop() => playing = null;
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        // Stand-in only: the player's device.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    // Stand-in only: loads what was added to the scene and plays a frame.
    public static class Engine
    {
        internal static readonly List<Component> loading = new();
        static readonly List<Component> loaded = new();

        public static void PlayFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var added = loading.ToList();
            loading.Clear();
            loaded.AddRange(added);
            foreach (var component in added)
            {
                Call(component, "Awake");
                Call(component, "OnEnable");
            }
            foreach (var component in added)
                Call(component, "Start");
            foreach (var component in loaded)
                Call(component, "Update");
            foreach (var component in loaded)
                Call(component, "OnGUI");
        }

        public static void Clear()
        {
            GameObject.scene.Clear();
            loading.Clear();
            loaded.Clear();
            Input.axes.Clear();
        }

        /// <summary>
        /// Only non-public instance methods are found, so a public Update is never called here,
        /// unlike Unity.
        /// </summary>
        static void Call(Component component, string method) =>
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}
