// The host's part of the Unity engine stand-in (not a Unity API): the start program and the tests drive the frames.
//   EngineHost.Frame()               run one frame: Start (once), Update, coroutines, Invoke, LateUpdate, end of frame, Destroy
//   EngineHost.Frames(n)             run n frames
//   EngineHost.RunUntil(cond, max)   run frames until cond() is true (returns false if max frames pass first)
//   EngineHost.Advance(seconds)      run the frames that last that long (real time; game time follows Time.timeScale)
//   EngineHost.FrameTime             seconds one frame lasts (1/30 by default)
//   EngineHost.LoadedLevels          every level Application.LoadLevel* asked for, in order
// A message (Awake, Update ...) that throws is logged like Unity does and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float FrameTime = 1f / 30f;
        public static readonly List<string> LoadedLevels = new List<string>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal sealed class Invocation
        {
            internal readonly string method; internal float due; internal readonly float repeat;
            internal Invocation(string method, float due, float repeat) { this.method = method; this.due = due; this.repeat = repeat; }
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static bool RunUntil(Func<bool> condition, int maxFrames = 10000)
        {
            for (int i = 0; i < maxFrames; i++) { if (condition()) return true; Frame(); }
            return condition();
        }
        public static void Advance(float seconds) { Frames(Mathf.CeilToInt(seconds / FrameTime - 1e-3f)); }

        public static void Frame()
        {
            Time.Tick(FrameTime);
            MonoBehaviour[] live = Behaviours();
            foreach (MonoBehaviour b in live)
                if (!b.started && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in live) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update");
            foreach (MonoBehaviour b in Behaviours()) b.RunCoroutines(false);
            foreach (MonoBehaviour b in Behaviours()) RunInvokes(b);
            foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate");
            foreach (MonoBehaviour b in Behaviours()) b.RunCoroutines(true);
            foreach (var d in pendingDestroys.ToArray())
                if (d.Value <= Time.time) { pendingDestroys.Remove(d); d.Key.DestroyNow(); }
        }

        static MonoBehaviour[] Behaviours()
        {
            return GameObject.all.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().Where(b => !b.destroyed).ToArray();
        }

        static void RunInvokes(MonoBehaviour b)
        {
            foreach (Invocation i in b.invokes.ToArray())
            {
                if (i.due > Time.time || b.destroyed || !b.invokes.Contains(i)) continue;
                if (i.repeat > 0f) i.due += i.repeat; else b.invokes.Remove(i);
                MethodInfo m = FindMethod(b.GetType(), i.method, 0);
                if (m != null) Invoke(b, m, null); else Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + i.method + " couldn't be called.");
            }
        }

        internal static void QueueDestroy(Object o, float t) { pendingDestroys.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[key] = found;
        }

        internal static void Call(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message, 0);
            if (m != null) Invoke(c, m, null);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (ArgumentException e) { Report(e); }
            return null;
        }
        internal static void Report(Exception e) { Debug.LogException(e); }
    }
}
