// Stand-in for the Unity engine: objects, components and assets, in the Unity 4 shapes that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal virtual bool destroyed { get { return false; } }

        private static bool alive(Object o) { return (object)o != null && !o.destroyed; }
        public static implicit operator bool(Object o) { return alive(o); }
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!alive(a) && !alive(b)); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Only a GameObject passes the cast; a component throws InvalidCastException, where Unity
        /// would remove just that component.
        /// </summary>
        public static void Destroy(Object obj) { Engine.Destroy((GameObject)obj); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Clone(original is Component part ? part.gameObject : (GameObject)original, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        internal bool dead;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool destroyed { get { return dead; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T();
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.active && o.name == name); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal override bool destroyed { get { return gameObject.destroyed; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
    }

    // Follows its parent by position only.
    public class Transform : Component
    {
        internal Vector3 localPosition;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Renderer : Behaviour
    {
        /// <summary>
        /// A plain field: readers get the very Material that was set, where Unity's
        /// renderer.material hands each renderer its own copy.
        /// </summary>
        public Material material;
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Camera : Behaviour
    {
        public float orthographicSize, aspect;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    // A sphere whose diameter is the absolute value of its object's localScale.x.
    public class Collider : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pan;
        private float playedAt = float.NegativeInfinity;

        /// <summary>
        /// Play only records the game time and makes no sound; isPlaying stays true for clip.length
        /// seconds of game time.
        /// </summary>
        public void Play() { playedAt = Time.time; }
        public bool isPlaying { get { return clip != null && Time.time - playedAt < clip.length; } }
    }

    // A blank placeholder with a name.
    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    // A blank placeholder with a name and a length in seconds.
    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }
}
