// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game calls, plus
// MonoBehaviour.StartAll for the host. Nothing is drawn: what a player would see or hear prints one
// line, "<object>: <what>".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal void Print(string what)
        {
            Console.WriteLine(name + ": " + what);
        }

        internal void Show<T>(ref T field, T value, string what)
        {
            field = value;
            Print(what);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform) AddComponent(typeof(Transform));
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// This stub only sets the flag and prints, whereas Unity also runs OnEnable or OnDisable
        /// and takes child objects out of or into the hierarchy.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Print(value ? "shown" : "hidden");
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

        /// <summary>
        /// As a scene load does: every public field of an engine type that is still null, and every
        /// null slot of such an array, gets a new object named "owner.field"; then Awake runs.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(component) is Object[] slots)
                {
                    for (int i = 0; i < slots.Length; i++)
                    {
                        slots[i] ??= Create(field.FieldType.GetElementType(), name + "." + field.Name + "[" + i + "]");
                    }
                }
                else if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
                {
                    field.SetValue(component, Create(field.FieldType, name + "." + field.Name));
                }
            }
            component.Call("Awake");
            if (component is MonoBehaviour behaviour)
            {
                MonoBehaviour.notStarted.Add(behaviour);
            }
            return component;
        }

        static Object Create(Type type, string name)
        {
            if (type == typeof(GameObject))
            {
                return new GameObject(name);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                var owner = new GameObject(name);
                return type == typeof(Transform) ? owner.transform : owner.AddComponent(type);
            }
            var asset = (Object) Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Runs the most derived parameterless method of that name, as the engine runs Awake and Start.</summary>
        internal void Call(string method)
        {
            for (var type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                var found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 position { get; set; }

        public Transform parent { get => parentTransform; set => Show(ref parentTransform, value, "under " + value.name); }
    }

    public class Behaviour : Component
    {
        bool on = true;

        /// <summary>
        /// This stub only stores and prints, whereas in Unity switching a MonoBehaviour's enabled
        /// also runs its OnEnable or OnDisable.
        /// </summary>
        public bool enabled { get => on; set => Show(ref on, value, value ? "on" : "off"); }
    }

    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> notStarted = new List<MonoBehaviour>();

        /// <summary>The host starts the scene: Start runs once for each behaviour added since.</summary>
        public static void StartAll()
        {
            while (notStarted.Count > 0)
            {
                var behaviour = notStarted[0];
                notStarted.RemoveAt(0);
                // Start runs here whether or not the behaviour is enabled or its object is active,
                // whereas Unity holds Start back until both are true.
                behaviour.Call("Start");
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Print("sound " + clip.name);
        }
    }

    public static class Time
    {
        static float scale = 1;

        public static float timeScale
        {
            get => scale;
            set
            {
                scale = value;
                Console.WriteLine("Time: scale " + value);
            }
        }
    }

    public static class Application
    {
        /// <summary>
        /// This stub only prints and returns, so the host keeps reading lines, whereas Unity's Quit
        /// ends a built player.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application: quit");
        }
    }
}
