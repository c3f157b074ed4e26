/*
 * Loads audio clips by key, either returned directly or handed to a completion callback.
 */
using System;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 按Key加载音频
    /// </summary>
    public interface IAudioLoader
    {
        bool IsAsyncLoader { get; }

        AudioClip Load(string key);

        void Load(string key, Action<AudioClip> onComplete);
    }
}
