// Stand-in for the Unity engine's coroutines: Coroutine and the yield instructions (null, WaitForSeconds,
// WaitForEndOfFrame, WWW until done, a nested IEnumerator or Coroutine until it ends).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// A yielded AsyncOperation resumes the coroutine on the next frame here, unlike Unity, which
    /// waits until the operation is done.
    /// </summary>
    public class AsyncOperation : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator root;
        object waitingOn;
        float resumeAt;
        int yieldFrame;
        bool endOfFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner; root = routine;
            if (routine != null) stack.Push(routine); else done = true;
        }

        internal void Stop() { done = true; owner.routines.Remove(this); }

        bool Ready(bool atEndOfFrame)
        {
            if (endOfFrame) return atEndOfFrame;
            if (atEndOfFrame || Time.frameCount <= yieldFrame) return false;
            if (waitingOn is WWW w) return w.isDone;
            if (waitingOn is Coroutine c) return c.done;
            return Time.time >= resumeAt - 1e-5f;
        }

        internal void Resume(bool atEndOfFrame) { if (!done && Ready(atEndOfFrame)) Step(); }

        internal void Step()
        {
            waitingOn = null; resumeAt = 0f; endOfFrame = false; yieldFrame = Time.frameCount;
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { EngineHost.Report(e); Stop(); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine c && c.done) continue;
                if (y is WaitForSeconds s) resumeAt = Time.time + s.seconds; // null and the rest: the next frame
                else if (y is WaitForEndOfFrame) endOfFrame = true;
                else waitingOn = y;
                return;
            }
            Stop();
        }
    }

}
