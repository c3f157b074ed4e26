/*
 * A countdown that the owner advances by calling Update once per frame, using scaled
 * Time.deltaTime. Start arms it. The first Update that reaches the duration stops it, marks it
 * Completed and fires the callback. Stop halts it, with or without clearing progress.
 */
using System;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 由使用者每帧调用Update推进的计时器
    /// </summary>
    public class SimpleTimer
    {
        private float _duration;
        private float _elapsed;
        private Action _onComplete;

        public SimpleTimer(SimpleTimerMode mode)
        {
            Mode = mode;
        }

        public SimpleTimerMode Mode { get; set; }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// 计时已走完（Stop(true)或重新Start时清除）
        /// </summary>
        public bool Completed { get; private set; }

        /// <summary>
        /// 0到1
        /// </summary>
        public float Progress
        {
            // With a duration of 2 and 0.5 seconds elapsed this gives 0.25; a duration of zero or
            // less reports only 0 or 1.
            get { return _duration > 0f ? Mathf.Clamp01(_elapsed / _duration) : (Completed ? 1f : 0f); }
        }

        public SimpleTimer Start(float seconds, Action onComplete = null)
        {
            _duration = seconds;
            _elapsed = 0f;
            _onComplete = onComplete;
            Completed = false;
            IsRunning = true;
            return this;
        }

        public void Update()
        {
            if (!IsRunning) return;
            _elapsed += Time.deltaTime;
            if (_elapsed < _duration) return;
            // State is set before the callback runs, so a Start called from inside the callback is
            // not overwritten.
            IsRunning = false;
            Completed = true;
            if (_onComplete != null) _onComplete();
        }

        /// <summary>
        /// 停止计时；reset为true时同时清除进度和完成状态
        /// </summary>
        public void Stop(bool reset)
        {
            IsRunning = false;
            if (!reset) return;
            _elapsed = 0f;
            Completed = false;
        }
    }
}
