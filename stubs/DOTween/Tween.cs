// Stand-in of DOTween's Tween: timing, delay, loops, ease and callbacks shared by tweeners and sequences.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object id, target;
        internal float delay, duration, delayElapsed, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve curve;
        internal bool unscaled, active = true, playing = true, started, complete, inSequence;
        internal TweenCallback onComplete, onUpdate;

        internal Tween() { TweenDriver.Add(this); }

        internal float FullDuration => delay + (loops < 0 ? float.PositiveInfinity : duration * loops);

        internal virtual void Startup() { }
        internal abstract void Apply(float time, float eased);

        // Top-level step: delay first, then the tween's own time.
        internal void Advance(float dt)
        {
            if (!playing) return;
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay;
                delayElapsed = delay;
            }
            Render(elapsed + dt);
        }

        // Puts the tween at time t after its delay (all loops counted); completes it at the end.
        internal void Render(float t)
        {
            if (!active || complete) return;
            if (target is UnityEngine.Object o && o == null) { Kill(); return; }
            if (!started) { started = true; Startup(); }
            elapsed = t;
            bool done = loops >= 0 && t >= duration * loops;
            int loop = done ? Math.Max(loops - 1, 0) : duration > 0 ? (int)(t / duration) : 0;
            float local = done ? duration : t - loop * duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) local = duration - local;
            Apply(local, Evaluate(duration > 0 ? local / duration : 1f));
            if (!active) return;
            onUpdate?.Invoke();
            if (!done) return;
            complete = true;
            playing = false;
            onComplete?.Invoke();
            if (!inSequence) active = false;
        }

        internal float Evaluate(float p)
        {
            if (curve == null) return EaseFunctions.Evaluate(ease, p);
            var keys = curve.keys;
            return curve.Evaluate(keys.Length == 0 ? 0f : p * keys[keys.Length - 1].time);
        }

        internal void Kill(bool completeFirst = false)
        {
            if (!active) return;
            if (completeFirst && loops >= 0) { delayElapsed = delay; Render(duration * loops); }
            active = playing = false;
        }

        internal void Rewind()
        {
            // A tween that has already completed is not rendered back to its start here, unlike
            // DOTween, whose Rewind puts the values back at the start and pauses the tween.
            if (started && !complete) Render(0f);
            delayElapsed = elapsed = 0f;
            complete = playing = false;
        }
    }
}
