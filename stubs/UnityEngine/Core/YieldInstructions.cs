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
        internal bool done;
        internal Func<bool> wait;
        internal int minFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator root) { this.owner = owner; this.root = root; stack.Push(root); }

        internal void Stop() => done = true;

        void Finish()
        {
            done = true;
            foreach (var w in waiters) if (!w.done && w.wait != null && w.wait()) w.Advance();
        }

        internal bool Ready() => !done && Time.frameCount >= minFrame && (wait == null || wait());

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
                minFrame = Time.frameCount + 1;
                switch (y)
                {
                    case IEnumerator e: stack.Push(e); continue;
                    case WaitForSeconds w:
                        double until = Time.timeD + w.seconds - 1e-6;
                        wait = () => Time.timeD >= until;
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

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneWhen = () => true;
        internal Action onLoaded;
        public bool isDone => doneWhen();
        public bool allowSceneActivation { get; set; } = true;
    }
}
