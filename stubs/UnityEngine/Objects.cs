// Stand-in for the engine's objects and components (the engine is the host and is not rebuilt):
// only the members that the scripts in src/ and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// A copy of a GameObject in the scene at that position: name plus "(Clone)", the same tag and
        /// scale, and a copy of each component whose fields that pointed into the original now point
        /// into the copy.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            var map = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
            foreach (var component in source.components.Skip(1))
            {
                var clone = component.Copy();
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var clone in copy.components.Skip(1))
                for (var type = clone.GetType(); type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is Object target && map.TryGetValue(target, out var mapped))
                            field.SetValue(clone, mapped);
            return copy;
        }

        /// <summary>Takes effect at the end of the frame; null does nothing.</summary>
        public static void Destroy(Object target)
        {
            if (target != null) Host.Destroy(target);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        /// <summary>A new object with a Transform, in the scene that is loaded or loading.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>A live object of the scene with that name, or null.</summary>
        public static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name);

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// <summary>Calls that method, public or not, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                Host.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    /// <summary>Keeps the integer parameters that the scripts set; it plays no animation.</summary>
    public class Animator : Component
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out var value) ? value : 0;
        public IReadOnlyDictionary<string, int> Integers => integers;
        internal override Component Copy()
        {
            var copy = (Animator)base.Copy();
            copy.integers = new Dictionary<string, int>(integers);
            return copy;
        }
    }

    /// <summary>An orthographic camera looking along +z at a screen of pixelWidth x pixelHeight.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public int pixelWidth = 800, pixelHeight = 500;
        public static Camera main => Host.Objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
        float UnitsPerPixel => 2 * orthographicSize / pixelHeight;

        public Ray ScreenPointToRay(Vector3 point)
        {
            var eye = transform.position;
            var origin = new Vector3(eye.x + (point.x - pixelWidth / 2f) * UnitsPerPixel, eye.y + (point.y - pixelHeight / 2f) * UnitsPerPixel, eye.z);
            return new Ray(origin, new Vector3(0, 0, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var eye = transform.position;
            return new Vector3((point.x - eye.x) / UnitsPerPixel + pixelWidth / 2f, (point.y - eye.y) / UnitsPerPixel + pixelHeight / 2f, point.z - eye.z);
        }
    }

    /// <summary>A box centred on its object's position, 1 x 1 unless sized.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 point) =>
            Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;

        internal bool Overlaps(Collider2D other) =>
            Math.Abs(transform.position.x - other.transform.position.x) < (size.x + other.size.x) / 2 &&
            Math.Abs(transform.position.y - other.transform.position.y) < (size.y + other.size.y) / 2;
    }

    public class Rigidbody2D : Component { }
}
