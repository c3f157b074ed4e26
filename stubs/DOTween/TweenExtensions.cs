// Stand-in of DOTween's TweenExtensions: control and state of a tween.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t.Kill(complete);
        public static T Play<T>(this T t) where T : Tween { if (t.active && !t.complete) t.playing = true; return t; }
        public static bool IsPlaying(this Tween t) => t.active && t.playing;
        public static CustomYieldInstruction WaitForCompletion(this Tween t) => new TweenWait(t);
    }
}
