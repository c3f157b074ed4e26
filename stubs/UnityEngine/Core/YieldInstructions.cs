// Stand-in of Unity's yield instructions and Coroutine: what a coroutine may yield, and the stepping of a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly List<Coroutine> waiters = new List<Coroutine>();
        internal bool done, endOfFrame;
        internal Func<bool> wait;
        internal int minFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator root) { this.owner = owner; this.root = root; stack.Push(root); }

        internal void Stop() => done = true;

        void Finish()
        {
            done = true;
            foreach (var w in waiters) if (!w.done && w.wait != null && w.wait()) w.Advance();
        }

        internal bool Ready(bool endPhase) => !done && endOfFrame == endPhase && Time.frameCount >= minFrame && (wait == null || wait());

        internal void Advance()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Messages.Report(e); done = true; return; }
                if (done) return;
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Finish(); return; }
                    continue;
                }
                var y = top.Current;
                wait = null;
                endOfFrame = false;
                minFrame = Time.frameCount + 1;
                switch (y)
                {
                    case IEnumerator e: stack.Push(e); continue;
                    case WaitForSeconds w:
                        double until = Time.timeD + w.seconds - 1e-6;
                        wait = () => Time.timeD >= until;
                        return;
                    case WaitForEndOfFrame:
                        endOfFrame = true;
                        if (EngineHost.phase != EngineHost.Phase.EndOfFrame) minFrame = Time.frameCount;
                        return;
                    case Coroutine c:
                        if (!c.done) { wait = () => c.done; minFrame = Time.frameCount; c.waiters.Add(this); }
                        return;
                    case AsyncOperation op: wait = () => op.isDone; return;
                    default: return;
                }
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        double until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeD + time - 1e-6; }
        public override bool keepWaiting => Time.realtimeD < until;
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneWhen = () => true;
        internal Func<float> progressOf;
        internal Action onLoaded;
        public bool isDone => doneWhen();
        public float progress => progressOf != null ? progressOf() : isDone ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
    }
}
