// Stand-in for the Unity engine (UnityEngine.Object, Component, Behaviour, MonoBehaviour, ScriptableObject):
// a plain object model with Unity's "destroyed equals null" rule; messages and frames run in EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        internal bool destroyed;
        string objName;

        public virtual string name { get { return objName; } set { objName = value; } }
        /// <summary>
        /// Gives the short type name, such as "Camera", where Unity prints the full one, such as
        /// "UnityEngine.Camera".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) EngineHost.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
        /// <summary>
        /// The asset flag is ignored and the object is destroyed at once either way, while in Unity
        /// the flag decides whether assets may be destroyed.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        public static void DontDestroyOnLoad(Object target) { } // levels are only recorded here, nothing is unloaded

        internal virtual void DestroyNow() { destroyed = true; }

        public static Object Instantiate(Object original) { return original.Clone(); }
        public static T Instantiate<T>(T original) where T : Object { return (T)original.Clone(); }

        internal virtual Object Clone() { Object o = (Object)MemberwiseClone(); o.destroyed = false; o.name = name + "(Clone)"; return o; }
        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go?.name; } set { if (go != null) go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool active { get { return go.active; } set { go.active = value; } }
        public Camera camera { get { return go.camera; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        internal T Peek<T>() where T : Component { return (T)go.FindComponent(typeof(T)); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // Destroying a Transform here destroys its whole GameObject, unlike Unity, which
            // refuses to destroy a Transform and logs an error.
            if (this is Transform) { go?.DestroyNow(); return; }
            if (this is Behaviour b) b.Detach();
            destroyed = true;
            go?.components.Remove(this);
        }
        internal override Object Clone()
        {
            if (go == null) return base.Clone();
            GameObject copy = (GameObject)go.Clone();
            int i = go.components.IndexOf(this);
            return i < copy.components.Count && copy.components[i].GetType() == GetType() ? copy.components[i] : copy.FindComponent(GetType());
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started, enabledCalled;
        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled == value) return; isEnabled = value; if (go != null) go.RefreshState(); }
        }
        public bool isActiveAndEnabled { get { return isEnabled && go != null && go.activeInHierarchy; } }

        // Awake/OnEnable/OnDisable follow the object's active state.
        internal void RefreshActive()
        {
            bool active = go != null && go.activeInHierarchy && !destroyed;
            if (active && !awoken) { awoken = true; EngineHost.Call(this, "Awake"); if (destroyed) return; }
            bool on = active && isEnabled;
            if (on && !enabledCalled) { enabledCalled = true; EngineHost.Call(this, "OnEnable"); }
            else if (!on && enabledCalled) { enabledCalled = false; EngineHost.Call(this, "OnDisable"); }
            if (!(go != null && go.activeInHierarchy) && this is MonoBehaviour m) m.StopAllCoroutines();
        }
        internal void Detach()
        {
            if (enabledCalled) { enabledCalled = false; EngineHost.Call(this, "OnDisable"); }
            if (this is MonoBehaviour m) { m.StopAllCoroutines(); m.CancelInvoke(); }
            if (awoken) EngineHost.Call(this, "OnDestroy");
            destroyed = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Coroutine> routines = new List<Coroutine>();
        internal List<EngineHost.Invocation> invokes = new List<EngineHost.Invocation>();

        internal void RunCoroutines(bool atEndOfFrame) { foreach (Coroutine c in routines.ToArray()) c.Resume(atEndOfFrame); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
            Coroutine c = new Coroutine(this, routine);
            routines.Add(c);
            c.Step();
            return c;
        }
        // As in Unity, a name stops only coroutines started by name, and the code starts none that way.
        public void StopCoroutine(string methodName) { }
        public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in routines.ToArray()) if (c.root == routine) c.Stop(); }
        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopAllCoroutines() { foreach (Coroutine c in routines.ToArray()) c.Stop(); }

        public void Invoke(string methodName, float time) { invokes.Add(new EngineHost.Invocation(methodName, Time.time + time, -1f)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new EngineHost.Invocation(methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// The new instance gets no Awake or OnEnable call in this stub, unlike Unity, which calls
        /// both on a ScriptableObject it creates.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }
}
