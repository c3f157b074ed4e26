// Stand-in of DOTween's Tweener: one value tweened from its start (read when the tween starts) to its end.
using System;

namespace DG.Tweening
{
    public sealed class Tweener : Tween
    {
        readonly Action startup;
        readonly Action<float> apply;

        internal Tweener(object target, float duration, Action startup, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
        }

        internal override void Startup() => startup?.Invoke();
        internal override void Apply(float time, float eased) => apply(eased);
    }
}
