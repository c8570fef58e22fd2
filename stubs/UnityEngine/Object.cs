// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only what the game's scripts call. Lifecycle callbacks are
// delivered by Engine (Engine.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        internal virtual bool IsAlive => true;

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Destroying a component does nothing in this stub, unlike Unity, which removes that
            // component.
            if (obj is GameObject go)
                Engine.toDestroy.Add(go);
        }

        /// <summary>Copies a GameObject with its tag, active flag and components; each copied
        /// component belongs to the copy and gets its callbacks anew.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            // Only the object itself is copied, without its children and without a parent, and the
            // rotation is ignored; Unity copies the whole hierarchy.
            foreach (Component c in source.components.Skip(1))
                copy.Attach(c.CloneFor(copy));
            copy.transform.position = position;
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).keep = true;
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && o.IsAlive;
        }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aliveA = a, aliveB = b;
            return (!aliveA && !aliveB) || ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, keep;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; }
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal override bool IsAlive => !destroyed;

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (GameObject go in Engine.objects.ToList())
                if (go.transform.IsChildOf(transform))
                    go.components.OfType<Behaviour>().Where(b => b.live).ToList().ForEach(Engine.Sync);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // No callback runs here: Awake and OnEnable wait for the next Engine.Step, whereas
            // Unity calls them during AddComponent on an active object.
            return Attach((Component)Activator.CreateInstance(type));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Sees active objects only.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>Sees active objects only.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool IsAlive => gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal virtual Component CloneFor(GameObject copy)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = copy;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        internal bool live, awake, on, started;

        internal override Component CloneFor(GameObject copy)
        {
            Behaviour clone = (Behaviour)base.CloneFor(copy);
            clone.live = clone.awake = clone.on = clone.started = false;
            return clone;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position stands alone: moving a parent does not move its children, unlike Unity, where a
        /// child's world position follows its parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>Decides activeInHierarchy.</summary>
        public Transform parent;

        internal bool IsChildOf(Transform other)
        {
            return this == other || (parent != null && parent.IsChildOf(other));
        }
    }
}
