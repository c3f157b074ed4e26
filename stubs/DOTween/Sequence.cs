// Stand-in of DOTween's Sequence: tweens and callbacks placed on one timeline.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback callback)> items = new List<(float, Tween, TweenCallback)>();
        /// <summary>
        /// Callbacks fire once in the sequence's life, as fired is never cleared; DOTween fires
        /// them each loop.
        /// </summary>
        readonly HashSet<int> fired = new HashSet<int>();
        internal float lastAt;

        internal Sequence() { ease = Ease.Linear; }

        internal Sequence Insert(float at, Tween t, TweenCallback cb = null)
        {
            if (t != null)
            {
                t.inSequence = true;
                if (at + t.FullDuration > duration) duration = at + t.FullDuration;
            }
            items.Add((at, t, cb));
            return this;
        }

        internal override void Apply(float time, float eased)
        {
            float pos = eased * duration;
            for (int i = 0; i < items.Count && active; i++)
            {
                var (at, t, cb) = items[i];
                if (t != null)
                {
                    if (pos >= at + t.delay) t.Render(pos - at - t.delay);
                }
                else if (pos >= at && fired.Add(i)) cb?.Invoke();
            }
        }
    }
}
