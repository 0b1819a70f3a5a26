// Stand-in for the game engine's UnityEngine namespace: a plain replacement written from what src/
// calls, not the engine. It keeps objects, components and a parent hierarchy in memory and runs
// their scripts frame by frame through Host. There is no renderer and no physics: a host sends
// OnMouseDown, OnTriggerEnter2D and the like with SendMessage, as the engine would. What the engine
// would show or do outside the process (a log line, a URL, a quit, a scene load) goes to Host.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host-facing clock: a host (the example, a test) builds objects and runs frames.</summary>
    public static class Host
    {
        public const float Step = 0.02f;
        public static readonly List<string> Log = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<(MonoBehaviour owner, MethodInfo method, double due)> invokes = new List<(MonoBehaviour, MethodInfo, double)>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static long frame;
        internal static double now;
        static bool sceneLoading;

        /// <summary>Empties the world and puts the clock, prefs, input and screen back to their start.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) DestroyNow(o);
            objects.Clear(); destroys.Clear(); invokes.Clear(); routines.Clear(); Log.Clear();
            frame = 0; now = 0; sceneLoading = false;
            PlayerPrefs.values.Clear();
            Screen.width = 800; Screen.height = 600;
            Input.mousePosition = Vector3.zero;
            Cursor.visible = true;
            AudioListener.volume = 1f;
            Application.loadedLevel = 0;
            EventSystems.EventSystem.current = null;
        }

        /// <summary>Runs frames until the given seconds have passed.</summary>
        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-6;
            do Frame(); while (now < end);
        }

        /// <summary>One frame: Awake, Start, FixedUpdate and Update, due Invokes and coroutines, then the destroys.</summary>
        public static void Frame()
        {
            frame++;
            now = frame * (double)Step;
            var behaviours = objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            // Awake runs at the start of the next frame after a script is added or its object
            // becomes active, unlike Unity, which calls Awake at once inside AddComponent or
            // Instantiate for an active object.
            foreach (var b in behaviours)
                if (!b.awoken && b && b.gameObject.activeInHierarchy) { b.awoken = true; b.Call("Awake"); }
            foreach (var b in behaviours)
                if (b.awoken && !b.started && b && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; b.Call("Start"); }
            // FixedUpdate runs exactly once per frame, just before Update. LateUpdate, OnEnable,
            // OnDisable and OnDestroy are never called, unlike Unity, which can run FixedUpdate
            // several times or not at all in a frame and does call the others.
            foreach (var name in new[] { "FixedUpdate", "Update" })
                foreach (var b in behaviours)
                    if (b.started && b && b.enabled && b.gameObject.activeInHierarchy) b.Call(name);
            foreach (var call in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(call);
                if (call.owner) call.method.Invoke(call.owner, null);
            }
            foreach (var r in routines.ToList())
                if (!r.owner) routines.Remove(r);
                else if (r.owner.gameObject.activeInHierarchy && frame > r.afterFrame && now >= r.wakeAt - 1e-6) Resume(r);
            foreach (var d in destroys.Where(d => d.due <= now + 1e-6).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
            // A scene load only destroys the root objects that are not marked persistent, at the
            // end of the frame. No objects of the new scene are built, unlike Unity, which loads
            // that scene's contents.
            if (sceneLoading)
            {
                sceneLoading = false;
                foreach (var o in objects.Where(o => o.transform.parent == null && !o.persistent).ToList()) DestroyNow(o);
            }
        }

        internal static void LoadScene(int index, string name)
        {
            if (name == null) Application.loadedLevel = index;
            Log.Add("load scene " + (name ?? index.ToString()));
            sceneLoading = true;
        }

        internal static void Destroy(Object target, float seconds)
        {
            if (target) destroys.Add((target, now + seconds));
        }

        static void DestroyNow(Object target)
        {
            if (!target) return;
            if (target is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components) c.destroyed = true;
                go.transform.parent?.children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (target is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
            }
            target.destroyed = true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float seconds)
        {
            var m = MonoBehaviour.Find(owner.GetType(), method, 0);
            if (m == null) Debug.Log("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
            else invokes.Add((owner, m, now + seconds));
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Coroutine { owner = owner, routine = routine };
            routines.Add(r);
            Resume(r);
            return r;
        }

        static void Resume(Coroutine r)
        {
            if (!r.routine.MoveNext()) { routines.Remove(r); return; }
            r.afterFrame = frame;
            // Only WaitForSeconds is understood here. Any other yielded value, such as a nested
            // IEnumerator or Coroutine, waits a single frame, unlike Unity, which waits for the
            // nested routine to finish.
            r.wakeAt = r.routine.Current is WaitForSeconds w ? now + w.seconds : now;
        }

        /// <summary>Copies a hierarchy with its components' fields; references into the copied hierarchy point at the copy.</summary>
        internal static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = CloneTree(original, null, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            copy.name = original.name + "(Clone)";
            // The clone's root is always made active here, unlike Unity, where a clone of an
            // inactive object stays inactive.
            copy.activeSelf = true;
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            if (parent != null) copy.transform.Link(parent);
            foreach (var child in original.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            var engine = typeof(Host).Assembly;
            for (var t = from.GetType(); t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || t.Assembly == engine))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var mapped)) return mapped;
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }

    public class Object
    {
        [NonSerialized] internal bool destroyed;
        string objectName = "";

        public string name
        {
            get { return this is Component c ? c.gameObject.name : objectName; }
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aliveA = a, aliveB = b;
            return aliveA && aliveB ? ReferenceEquals(a, b) : aliveA == aliveB;
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// This gives the bare name, unlike Unity, which adds the type name in parentheses.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Host.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Host.Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            var t = target is Component c ? c.transform : ((GameObject)target).transform;
            while (t.parent != null) t = t.parent;
            t.gameObject.persistent = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var root = Host.Clone(original is Component c ? c.gameObject : (GameObject)original, map);
            root.transform.position = position;
            root.transform.rotation = rotation;
            return map[original];
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool persistent;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { activeSelf = value; }

        internal Component Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds the component, and first whatever its RequireComponent attributes ask for; as a scene
        /// would, its public arrays start empty.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => r.m_Type0.IsInstanceOfType(c))) AddComponent(r.m_Type0);
            var c = Attach((Component)Activator.CreateInstance(type, true));
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            return c;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject o, List<T> found)
        {
            if (!o.activeSelf) return;
            found.AddRange(o.components.OfType<T>());
            foreach (var child in o.transform.children) Collect(child.gameObject, found);
        }

        public void SendMessage(string methodName) { Send(methodName, null, false, true); }
        public void SendMessage(string methodName, object value) { Send(methodName, value, true, true); }

        /// <summary>Calls the named method on every script of this object; a method returning IEnumerator runs as a coroutine.</summary>
        internal bool Send(string methodName, object value, bool hasValue, bool requireReceiver)
        {
            bool received = false;
            if (this && activeInHierarchy)
                foreach (var b in components.OfType<MonoBehaviour>().ToList())
                {
                    var m = MonoBehaviour.Find(b.GetType(), methodName, hasValue ? 1 : 0) ?? MonoBehaviour.Find(b.GetType(), methodName, hasValue ? 0 : 1);
                    if (m == null || !b) continue;
                    received = true;
                    var args = m.GetParameters().Length == 0 ? null : new[] { hasValue ? value : null };
                    var result = m.Invoke(b, args);
                    if (result is IEnumerator routine) b.StartCoroutine(routine);
                }
            if (!received && requireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
            return received;
        }

        public static GameObject Find(string name)
        {
            // This matches the whole name only; a name containing '/' is not read as a hierarchy
            // path, unlike in Unity.
            return Host.objects.FirstOrDefault(o => o && o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array in this stub, unlike Unity, which
            // throws.
            return Host.objects.Where(o => o && o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        internal static MethodInfo Find(Type type, string name, int parameters)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
                if (m != null) return m;
            }
            return null;
        }

        internal void Call(string method)
        {
            var m = Find(GetType(), method, 0);
            if (m != null && m.Invoke(this, null) is IEnumerator routine) StartCoroutine(routine);
        }

        public void Invoke(string methodName, float time) { Host.Invoke(this, methodName, time); }
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.Start(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal long afterFrame;
        internal double wakeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Transform : Component
    {
        Vector3 position_ = Vector3.zero, scale_ = Vector3.one;
        Quaternion rotation_ = Quaternion.identity;
        [NonSerialized] Transform parent_;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return position_; } set { position_ = value; } }
        public Quaternion localRotation { get { return rotation_; } set { rotation_ = value; } }
        public Vector3 localScale { get { return scale_; } set { scale_ = value; } }
        internal Vector3 lossyScale { get { return parent_ == null ? scale_ : Vector3.Scale(parent_.lossyScale, scale_); } }

        public Vector3 position
        {
            get { return parent_ == null ? position_ : parent_.position + parent_.rotation * Vector3.Scale(parent_.lossyScale, position_); }
            set { position_ = parent_ == null ? value : Vector3.Divide(Quaternion.Inverse(parent_.rotation) * (value - parent_.position), parent_.lossyScale); }
        }

        public Quaternion rotation
        {
            get { return parent_ == null ? rotation_ : parent_.rotation * rotation_; }
            set { rotation_ = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get { return parent_; }
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                parent_?.children.Remove(this);
                parent_ = null;
                if (value != null) Link(value);
                position = p;
                rotation = r;
                localScale = parent_ == null ? s : Vector3.Divide(s, parent_.lossyScale);
            }
        }

        internal void Link(Transform parent)
        {
            parent_ = parent;
            parent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public bool IsChildOf(Transform parent)
        {
            for (var t = this; t != null; t = t.parent_) if (t == parent) return true;
            return false;
        }

        public void Rotate(Vector3 eulers) { rotation_ = rotation_ * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
