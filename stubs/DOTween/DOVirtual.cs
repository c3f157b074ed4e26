// Stand-in of DOTween's DOVirtual: delayed calls and eased values.
namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            var s = new Sequence { unscaled = ignoreTimeScale };
            s.duration = delay;
            return s.Insert(delay, null, callback);
        }

        public static float EasedValue(float from, float to, float lifetimePercentage, Ease easeType) =>
            from + (to - from) * EaseFunctions.Evaluate(easeType, lifetimePercentage);
    }
}
