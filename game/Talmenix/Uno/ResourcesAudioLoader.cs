/*
 * Synchronous IAudioLoader that reads clips from Unity Resources.
 */
using System;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 按Resources路径同步加载音频，路径中的"$"换成当前语言（AudioMaster.LocalizedKey）
    /// </summary>
    public class ResourcesAudioLoader : IAudioLoader
    {
        public bool IsAsyncLoader
        {
            get { return false; }
        }

        public AudioClip Load(string key)
        {
            if (key.Contains("$"))
                key = key.Replace("$", AudioMaster.LocalizedKey.GetKey());
            return Resources.Load<AudioClip>(key);
        }

        public void Load(string key, Action<AudioClip> onComplete)
        {
            // The callback runs before this method returns, which is what IsAsyncLoader being
            // false tells callers.
            onComplete(Load(key));
        }
    }
}
