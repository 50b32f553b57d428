// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform). Unity can't be had here; this plain replacement keeps the scene tree
// and runs the scripts' life cycle messages as the engine does, with the player loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object o)
        {
            // A destroyed object here equals only itself, while Unity's Equals treats a destroyed
            // object as equal to null, as its == operator does.
            return ReferenceEquals(this, o);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones a GameObject, or a component's object, with its children and components. Fields
        /// that point inside the cloned tree are pointed at the copies.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent = null) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject clone = Clone(source, copies, null);
            clone.name = source.name + "(Clone)";
            foreach (Object copy in copies.Values)
            {
                if (copy is Component && !(copy is Transform))
                    Remap(copy, copies);
            }
            if (parent == null)
            {
                clone.transform.position = source.transform.position;
                clone.transform.rotation = source.transform.rotation;
            }
            else
            {
                clone.transform.SetParent(parent);
            }
            clone.SetActive(source.activeSelf);
            return (T)copies[original];
        }

        // The copy is built under an inactive root, so no message runs before it is whole.
        static GameObject Clone(GameObject source, Dictionary<Object, Object> copies, Transform parent)
        {
            var clone = new GameObject(source.name, parent != null && source.activeSelf);
            if (parent != null)
                clone.transform.SetParent(parent);
            copies[source] = clone;
            copies[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Transform child in source.transform)
                Clone(child.gameObject, copies, clone.transform);
            foreach (Component component in source.components)
            {
                if (component is Transform)
                    continue;
                var copy = (Component)component.MemberwiseClone();
                copy.awoken = copy.live = copy.started = false;
                copies[component] = copy;
                clone.Add(copy);
            }
            return clone;
        }

        static void Remap(Object copy, Dictionary<Object, Object> copies)
        {
            for (Type type = copy.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(copy) is Object value && copies.TryGetValue(value, out Object mapped))
                        field.SetValue(copy, mapped);
                }
            }
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // The cast lets only a GameObject through: a component throws InvalidCastException
            // here, where Unity's Destroy removes just that component from its object.
            Engine.destroys.Add(new KeyValuePair<GameObject, double>((GameObject)obj, Engine.now + t));
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Component component in Engine.components)
            {
                if (component is T found && component.gameObject.activeInHierarchy)
                    return found;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Sync();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.components.Add(component);
            component.Sync();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// The active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in Engine.roots.ToArray())
            {
                GameObject found = root.FindActive(name);
                if (found != null)
                    return found;
            }
            return null;
        }

        GameObject FindActive(string name)
        {
            if (!activeSelf)
                return null;
            // A name is matched whole here, while Unity's GameObject.Find reads a name containing
            // a slash as a path through the hierarchy.
            if (this.name == name)
                return this;
            foreach (Transform child in transform)
            {
                GameObject found = child.gameObject.FindActive(name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Brings every component below this object in line with its active state.
        internal void Sync()
        {
            foreach (Component component in components.ToArray())
                component.Sync();
            foreach (Transform child in transform)
                child.gameObject.Sync();
        }

        internal void DestroyNow()
        {
            if (destroyed)
                return;
            activeSelf = false;
            Sync();
            foreach (Transform child in transform)
                child.gameObject.DestroyNow();
            // No OnDestroy message is sent here, only OnDisable through the Sync above, while
            // Unity calls OnDestroy on the scripts of an object that had been active.
            foreach (Component component in components)
            {
                component.destroyed = true;
                Engine.components.Remove(component);
            }
            destroyed = true;
            transform.SetParent(null);
        }
    }

    public class Component : Object
    {
        internal bool awoken, live, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Awake once when the object is first active in the hierarchy, then OnEnable and OnDisable
        // as it goes live or not; an inactive object's coroutines end.
        internal void Sync()
        {
            if (destroyed || this is Transform)
                return;
            if (gameObject.activeInHierarchy && !awoken)
            {
                awoken = true;
                Send("Awake");
            }
            bool on = gameObject.activeInHierarchy && (!(this is Behaviour behaviour) || behaviour.enabled);
            if (on != live)
            {
                live = on;
                Send(on ? "OnEnable" : "OnDisable");
            }
            if (!gameObject.activeInHierarchy)
                Engine.routines.RemoveAll(routine => routine.owner == this);
        }

        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        internal void Send(string message)
        {
            string key = GetType().FullName + "." + message;
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                for (Type type = GetType(); method == null && type != typeof(Component); type = type.BaseType)
                    method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            method?.Invoke(this, null);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                if (gameObject != null)
                    Sync();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // This starts the routine even on an inactive object and returns nothing, while Unity
            // refuses to start a coroutine on an inactive object and returns a Coroutine handle.
            Engine.Resume(new Engine.Routine { owner = this, steps = routine });
        }

        public void StopAllCoroutines()
        {
            Engine.routines.RemoveAll(routine => routine.owner == this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 position
        {
            // The parent's localScale is left out of the world position here, while Unity scales
            // the local position by the parents' scale; the two agree when every parent has scale
            // one.
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                SetParent(value);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        // Keeps the local position and rotation.
        internal void SetParent(Transform value)
        {
            // Unity's public SetParent keeps the world position by default; this internal one
            // keeps the local values instead.
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            else
                Engine.roots.Remove(gameObject);
            parentTransform = value;
            if (value != null)
                value.children.Add(this);
            else if (!gameObject.destroyed)
                Engine.roots.Add(gameObject);
            gameObject.Sync();
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
