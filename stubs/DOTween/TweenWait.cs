// Stand-in of what DOTween's WaitForCompletion yields: waits while the tween is alive and not complete.
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class TweenWait : CustomYieldInstruction
    {
        readonly Tween t;
        internal TweenWait(Tween t) { this.t = t; }
        public override bool keepWaiting => t.active && !t.complete;
    }
}
