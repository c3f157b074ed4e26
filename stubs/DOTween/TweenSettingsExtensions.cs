// Stand-in of DOTween's TweenSettingsExtensions: chained settings and building of sequences.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; t.curve = null; return t; }
        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween { t.curve = curve; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops < 0 ? -1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t) { s.lastAt = s.duration; return s.Insert(s.duration, t); }
        public static Sequence Join(this Sequence s, Tween t) => s.Insert(s.lastAt, t);
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) => s.Insert(s.duration, null, callback);
        public static Sequence AppendInterval(this Sequence s, float interval) { s.lastAt = s.duration; s.duration += interval; return s; }
    }
}
