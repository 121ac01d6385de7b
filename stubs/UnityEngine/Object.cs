// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour and the built-in components the game uses). Only the members
// the game calls; the frame loop that drives them is in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : IsNull(this) && o == null; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        /// <summary>A fresh copy of a prefab or scene object, with its children and components, awake in the scene.</summary>
        public static Object Instantiate(Object original)
        {
            // Anything but a GameObject comes back as the same object, not a copy, unlike Unity,
            // whose Instantiate also copies a component with its whole GameObject, or an asset.
            return original is GameObject go ? Player.Clone(go) : original;
        }

        public static void Destroy(Object obj) { Player.Destroy(obj); }
        /// <summary>
        /// Does nothing here, unlike Unity, which marks the root object to be kept when a new scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Player.Objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool m_active = true;
        /// <summary>False for the prefabs that Resources.Load reads: they are templates, not scene objects.</summary>
        internal bool inScene;

        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            inScene = !Player.LoadingAsset;
            if (inScene) Player.Objects.Add(this);
            transform = new Transform { gameObject = this };
            components.Add(transform);
        }

        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            if (value) Player.Wake(this);
        }

        /// <summary>Only active objects are found, as in Unity.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.Objects)
                if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        /// <summary>Components of active objects in this object and below, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }
        static void Collect<T>(GameObject go, List<T> found)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components)
                if (c is T t && !c.destroyed) found.Add(t);
            foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, found);
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => req.type.IsInstanceOfType(c))) AddComponent(req.type);
            Component component = (Component)Activator.CreateInstance(componentType, true);
            if (componentType.Assembly != typeof(Component).Assembly) Player.Deserialize(component);
            component.gameObject = this;
            components.Add(component);
            if (inScene && !Player.Building && activeInHierarchy) Player.Wake(this);
            return component;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public enum Space { World, Self }

    /// <summary>Position only adds up through the parents; rotation and scale are kept as state.</summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform m_parent;

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        /// <summary>The world position stays, as with Unity's parent setter.</summary>
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                Vector3 world = position;
                if (m_parent != null) m_parent.children.Remove(this);
                m_parent = value;
                if (value != null) value.children.Add(this);
                position = world;
                if (value != null && gameObject.activeInHierarchy) Player.Wake(gameObject);
            }
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void Translate(float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }
        /// <summary>
        /// relativeTo is ignored and the angles are simply added to the stored Euler angles, unlike
        /// Unity, which composes the rotation in local or world space.
        /// </summary>
        public void Rotate(Vector3 eulerAngles, Space relativeTo) { localRotation = Quaternion.Euler(localRotation.eulerAngles + eulerAngles); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine); }
    }

    public sealed class Coroutine
    {
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    /// <summary>No renderer here: enabled is state that the host's show prints.</summary>
    public class Renderer : Component
    {
        public bool enabled = true;
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
    }

    /// <summary>No animation runs here: the host sends the animation events by hand.</summary>
    public class Animator : Behaviour
    {
        public bool playing = true;
        public void StartPlayback() { playing = false; }
        public void StopPlayback() { playing = true; }
    }

    public class ParticleSystem : Component
    {
        public int playCount;
        /// <summary>
        /// Play only counts the calls and no particles are emitted, unlike Unity, where Play starts
        /// the system and its child systems emitting.
        /// </summary>
        public void Play() { playCount++; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Sprite : Object { }
}
