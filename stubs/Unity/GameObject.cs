// Stand-in for the Unity engine's GameObject: components, active state, messages by reflection, Find by name/path.
// A placeholder (made by Resources.Load/Instantiate of a prefab that has no art here) hands out blank children and
// attaches any component asked for (by type or by type name) at once; an ordinary `new GameObject()` keeps Unity's rules (missing -> null).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool placeholder;
        bool selfActive = true;
        Transform tf;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            tf = new Transform { go = this };
            components.Add(tf);
            all.Add(this);
        }
        internal static GameObject Placeholder(string name) { return new GameObject(name) { placeholder = true }; }

        public Transform transform { get { return tf; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return selfActive; } }
        public bool activeInHierarchy { get { return selfActive && !destroyed && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            RefreshState();
        }

        internal void RefreshState()
        {
            foreach (Component c in components.ToArray()) if (c is Behaviour b && !b.destroyed) b.RefreshActive();
            foreach (Transform c in tf.children.ToArray()) c.gameObject.RefreshState();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return tf;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            if (c is MonoBehaviour) SerializedDefaults(c, placeholder);
            components.Add(c);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!r.m_Type0.IsAbstract && FindComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            if (c is Behaviour b) b.RefreshActive();
            return c;
        }

        // Unity's serializer gives a script's serialized list and array fields empty values, never null. On a
        // placeholder (a prefab without art) an unset inspector reference points at a blank child named after the field.
        [ThreadStatic] static int fillDepth;
        static void SerializedDefaults(Component c, bool placeholder)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsNotSerialized || f.GetValue(c) != null) continue;
                    if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (placeholder && fillDepth < 3 && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)))
                    {
                        Transform child = c.transform.Find(f.Name);
                        fillDepth++;
                        try { f.SetValue(c, ft == typeof(GameObject) ? child.gameObject : ft == typeof(Transform) ? child : child.gameObject.GetComponent(ft)); }
                        finally { fillDepth--; }
                    }
                }
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            Component c = FindComponent(type);
            if (c == null && placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) c = AddComponent(type);
            return c;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            if (!placeholder) return null;
            Type t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                .FirstOrDefault(x => x.Name == type && typeof(Component).IsAssignableFrom(x));
            return t == null ? null : GetComponent(t);
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>()
        {
            T found = Collect<T>(false).FirstOrDefault();
            return found != null ? found : placeholder ? GetComponent<T>() : found;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            T[] found = Collect<T>(includeInactive).ToArray();
            return found.Length == 0 && placeholder && (includeInactive || activeInHierarchy) && GetComponent<T>() is T c ? new[] { c } : found;
        }
        IEnumerable<T> Collect<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (T c in GetComponents<T>()) yield return c;
            foreach (Transform child in tf.children.ToArray())
                foreach (T c in child.gameObject.Collect<T>(includeInactive)) yield return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            if (!Deliver(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = EngineHost.FindMethod(c.GetType(), methodName, 1) ?? EngineHost.FindMethod(c.GetType(), methodName, 0);
                if (m == null) continue;
                any = true;
                EngineHost.Invoke(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return any;
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject g in all.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy || g.name != parts[0]) continue;
                if (parts.Length == 1) { if (g.tf.parent == null || name.IndexOf('/') < 0) return g; continue; }
                if (g.tf.parent != null) continue;
                Transform t = g.tf.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        /// <summary>
        /// A tag that no object carries, or that is not defined, gives null in this stub, unlike
        /// Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return all.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.tag == tag); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform c in tf.children.ToArray()) c.gameObject.DestroyNow();
            foreach (Component c in components.ToArray()) if (c is Behaviour b) b.Detach();
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            tf.SetParentRaw(null);
            all.Remove(this);
        }

        // Copies the hierarchy and its components; references inside the copied tree are pointed at the copies.
        internal override Object Clone()
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(map);
            foreach (Object o in map.Values) if (o is Component c && !(c is Transform)) Remap(c, map);
            copy.name = name + "(Clone)";
            copy.RefreshState();
            return copy;
        }
        GameObject CopyTree(Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(name) { placeholder = placeholder, layer = layer, tag = tag, selfActive = selfActive };
            map[this] = g;
            map[tf] = g.tf;
            g.tf.localPosition = tf.localPosition; g.tf.localRotation = tf.localRotation; g.tf.localScale = tf.localScale;
            foreach (Component c in components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)c.ShallowCopy();
                n.go = g;
                if (n is Behaviour b) { b.awoken = b.started = b.enabledCalled = false; }
                if (n is MonoBehaviour mb) { mb.routines = new List<Coroutine>(); mb.invokes = new List<EngineHost.Invocation>(); }
                g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in tf.children)
            {
                GameObject cg = child.gameObject.CopyTree(map);
                cg.tf.SetParentRaw(g.tf);
            }
            return g;
        }
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.TryGetValue(v, out Object n)) f.SetValue(c, n);
        }
    }
}
