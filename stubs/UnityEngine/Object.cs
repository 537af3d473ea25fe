// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// Transform): a plain scene of named objects holding components, enough for the game's scripts
// and the host. Unity itself is not on these machines.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// GameObjects join PlayerLoop.scene when constructed, and Destroy is queued with PlayerLoop,
    /// which later flags the object and drops it from the scene or from its owner's component list.
    /// The bool conversion and the lookups skip flagged objects.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject) original;
            return Instantiate(original, source.transform.position, source.transform.rotation);
        }

        /// <summary>
        /// Adds a copy of a GameObject (name, tag, position, rotation) to the scene.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only the GameObject's own fields are copied. Its components, including any scripts,
            // and its children are not, unlike Unity, which clones the whole hierarchy. A
            // Component argument fails the cast here, where Unity would clone its GameObject.
            GameObject source = (GameObject) original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float t)
        {
            PlayerLoop.DestroyAfter(obj, t);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        /// <summary>
        /// As Unity's serializer does for serialized fields, null public GUIStyle fields get
        /// new styles.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                    field.SetValue(component, new GUIStyle());
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => !c.destroyed && c.GetType().Name == type);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T) GetComponent(typeof(T));
        }

        /// <summary>
        /// Calls the named method on every live MonoBehaviour of this object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour && !component.destroyed)
                    ((MonoBehaviour) component).Call(methodName, value);
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.scene.Find(go => go.name == name);
        }

        /// <summary>
        /// A GameObject cast to Component gives its transform.
        /// </summary>
        public static explicit operator Component(GameObject gameObject)
        {
            return gameObject.transform;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// World position and rotation only: a child does not follow its parent.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        public void Rotate(Vector3 eulerAngles)
        {
            rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public Transform FindChild(string name)
        {
            return children.Find(child => child.name == name && !child.gameObject.destroyed);
        }
    }
}
