// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only what the game's scripts call, plus what the start and the tests need to drive
// it, written from the callers and Unity's documented behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsDestroyed { get { return destroyed; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.IsDestroyed; }

        // A destroyed object equals null and converts to false, as in Unity.
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Transform t = source.transform;
            return Instantiate(original, t.position, t.rotation);
        }

        // Copies the GameObject (or the GameObject of a Component) into the scene, each component
        // with its fields, and runs the copy's Awake; a component original returns the copy's match.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag };
            copy.activeSelf = source.activeSelf;
            var map = new Dictionary<object, object> { { source, copy } };
            var pairs = new List<KeyValuePair<Component, Component>>();
            // Only this object's own components are copied, and its child objects are not, unlike
            // Unity, which clones the whole hierarchy under the original.
            foreach (Component c in source.components)
            {
                Component made = c is RectTransform ? copy.AddComponent(c.GetType()) : c is Transform ? copy.transform : copy.Attach(c.GetType());
                map[c] = made;
                pairs.Add(new KeyValuePair<Component, Component>(c, made));
            }
            foreach (var pair in pairs)
                if (!(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            if (copy.transform is RectTransform rt) rt.sizeDelta = ((RectTransform)source.transform).sizeDelta;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Add(copy);
            Engine.Awaken(copy);
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            // Every instance field is copied, private and non-serialized ones included, unlike
            // Unity, which copies only serialized fields and leaves the rest at their defaults.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    f.SetValue(to, v != null && map.TryGetValue(v, out object mapped) ? mapped : v);
                }
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            ((Component)to).CloneState();
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        // Carried out at the end of the frame, or once the delay has passed in scaled game time.
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) Engine.ScheduleDestroy(obj, t);
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public string tag = "Untagged";
        public bool activeSelf = true;

        public Transform transform { get; internal set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool joinScene)
        {
            this.name = name;
            transform = (Transform)Attach(typeof(Transform));
            if (joinScene) Engine.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Awaken(this);
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        // Honours [RequireComponent]; a RectTransform takes the place of the plain Transform.
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            Component c;
            if (type == typeof(RectTransform) && !(transform is RectTransform))
            {
                var rect = new RectTransform { gameObject = this };
                rect.TakeOver(transform);
                components[components.IndexOf(transform)] = rect;
                transform = rect;
                c = rect;
            }
            else c = Attach(type);
            if (inScene) Engine.Awaken(this);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            // Only the whole name is matched and a "/" path is not walked, unlike Unity's
            // GameObject.Find, which can follow a path through the hierarchy.
            foreach (GameObject g in Engine.Objects)
                if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (GameObject g in Engine.Objects)
                if (g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        // After Instantiate copied the fields: a copy takes its own collections.
        internal virtual void CloneState() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs the enumerator up to its first yield now, then one step a frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            if (routine.MoveNext()) Engine.coroutines.Add(c);
            return c;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }
}
