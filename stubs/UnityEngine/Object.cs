// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject). Only what the project's scripts call; the life cycle itself
// is driven by StandIn.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Marks destroyed objects so they compare equal to null, and keeps each GameObject's
    /// components in a list that lookups scan in order, skipping destroyed ones; registration,
    /// calls by name and the destroy queue go through StandIn. SetActive and enabled send OnEnable
    /// or OnDisable by comparing isActiveAndEnabled before and after the change.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DisallowMultipleComponent : Attribute { }

    public class Object
    {
        internal bool destroyed;
        string _name = "";

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        /// <summary>Unity's null rule: a destroyed object equals null and converts to false.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
                return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>The object goes at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
                StandIn.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
                obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go)
                return go.Clone(null);
            if (original is Component c)
                return c.gameObject.Clone(null).GetComponent(c.GetType());
            // A shallow copy: reference fields are shared with the original, unlike Unity, which
            // copies serialized fields.
            Object copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            // No Awake or OnEnable is sent, unlike Unity's CreateInstance.
            return new T();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _activeSelf = true;

        public Transform transform { get; internal set; }
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            AttachTransform(new Transform());
            foreach (Type t in components)
                AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Awake and OnEnable run at once, as in Unity.</summary>
        public Component AddComponent(Type type)
        {
            // DisallowMultipleComponent is not checked, so a second copy is added, unlike Unity,
            // which refuses it.
            Component c = (Component)Activator.CreateInstance(type, true);
            if (c is Transform t)
            {
                // A RectTransform takes the place of the plain Transform.
                Transform old = transform;
                components.Remove(old);
                t.CopyFrom(old);
                Attach(t);
                transform = t;
                return t;
            }
            Attach(c);
            if (c is MonoBehaviour mb)
                StandIn.Register(mb);
            return c;
        }

        void AttachTransform(Transform t)
        {
            Attach(t);
            transform = t;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t)
                    return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too, unlike Unity's default, which skips them.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(transform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy)
                return;
            list.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children)
                Collect(child, includeInactive, list);
        }

        public void SetActive(bool value)
        {
            if (value == _activeSelf)
                return;
            List<MonoBehaviour> before = Behaviours(transform);
            bool[] was = before.Select(b => b.isActiveAndEnabled).ToArray();
            _activeSelf = value;
            for (int i = 0; i < before.Count; i++)
            {
                if (!before[i].awoken)
                {
                    if (before[i].gameObject.activeInHierarchy)
                        StandIn.Wake(before[i]);
                }
                else
                    before[i].EnabledChanged(was[i]);
            }
        }

        static List<MonoBehaviour> Behaviours(Transform t)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            Collect(t, true, list);
            return list;
        }

        public bool CompareTag(string value)
        {
            // An undefined tag just compares false, unlike Unity, which reports the tag as not
            // defined.
            return tag == value;
        }

        /// <summary>Calls the named method on every script of this object, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
                StandIn.Call(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Matches whole names only; a path such as a/b is not walked as a hierarchy, unlike
            // Unity.
            return StandIn.Objects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.tag = tag;
            copy._activeSelf = _activeSelf;
            copy.components.Clear();
            Transform t = (Transform)transform.MemberwiseCopy();
            t.ResetLinks();
            copy.AttachTransform(t);
            if (parent != null)
                t.SetParent(parent, false);
            foreach (Component c in components.ToList())
            {
                if (c is Transform || c.destroyed)
                    continue;
                // Fields keep pointing at the original's objects, unlike Unity, which remaps
                // references within the copied hierarchy.
                Component cc = c.MemberwiseCopy();
                copy.Attach(cc);
                if (cc is MonoBehaviour mb)
                {
                    mb.coroutines = new List<Coroutine>();
                    mb.invokes = new List<(string name, float time, int frame)>();
                    mb.awoken = mb.started = false;
                    StandIn.Register(mb);
                }
            }
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Clone(t);
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            foreach (Transform child in transform.children.ToList())
                child.gameObject.DestroyNow();
            foreach (Component c in components.ToList())
                c.DestroyNow();
            if (transform.parent != null)
                transform.parent.children.Remove(transform);
            destroyed = true;
            StandIn.Forget(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject != null ? gameObject.name : base.name; }
            set { if (gameObject != null) gameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        internal Component MemberwiseCopy() { return (Component)MemberwiseClone(); }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string value) { return gameObject.CompareTag(value); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            if (this is MonoBehaviour mb)
                StandIn.Unregister(mb);
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (value == _enabled)
                    return;
                bool was = isActiveAndEnabled;
                _enabled = value;
                EnabledChanged(was);
            }
        }

        public bool isActiveAndEnabled { get { return _enabled && gameObject != null && gameObject.activeInHierarchy; } }

        internal virtual void EnabledChanged(bool was) { }
    }

    /// <summary>The base of every script. Message methods (Awake, Start, Update...) are found by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<(string name, float time, int frame)> invokes = new List<(string name, float time, int frame)>();

        internal override void EnabledChanged(bool was)
        {
            bool now = isActiveAndEnabled;
            if (now && !was)
                StandIn.Call(this, "OnEnable");
            else if (was && !now)
            {
                StandIn.Call(this, "OnDisable");
                if (!gameObject.activeInHierarchy)
                    coroutines.Clear();
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Starts even on an inactive object, unlike Unity, which refuses.
            Coroutine co = new Coroutine(routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add((methodName, Time.time + time, Time.frameCount));
        }

        public void CancelInvoke()
        {
            invokes.Clear();
        }
    }
}
