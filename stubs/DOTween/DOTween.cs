// Stand-in of DOTween's static entry: generic float tweens, sequences and control of tweens by id or target.
using System;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float s = 0f;
            return new Tweener(null, duration, () => s = getter(), p => setter(s + (endValue - s) * p));
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) =>
            new Tweener(null, duration, null, p => setter(startValue + (endValue - startValue) * p));

        public static Sequence Sequence() => new Sequence();

        public static int Kill(object targetOrId, bool complete = false) => Each(targetOrId, t => t.Kill(complete));
        public static int Pause(object targetOrId) => Each(targetOrId, t => t.playing = false);
        /// <summary>
        /// Jumps back at once; DOTween instead plays the tween backwards.
        /// </summary>
        public static int SmoothRewind(object targetOrId) => Each(targetOrId, t => t.Rewind());
        public static int PlayAll() => Each(null, t => t.playing = !t.complete);

        static int Each(object targetOrId, Action<Tween> a)
        {
            int n = 0;
            foreach (var t in TweenDriver.tweens.ToArray())
            {
                if (!t.active || t.inSequence) continue;
                if (targetOrId != null && !Equals(targetOrId, t.id) && !Equals(targetOrId, t.target)) continue;
                a(t);
                // Counts every match, even tweens already in that state, unlike DOTween's count.
                n++;
            }
            return n;
        }
    }
}
