/*
 * Groups AudioData entries that share one loader, one GameObject pool and channel-wide volume,
 * mute and pause state. Every public Play overload builds an AudioPlayOptions and either returns
 * AudioData.Empty early or ends in the private Play(clip, options, data). That method checks the
 * play mode against CurrentAudio through IsAbleToPlay, disposes the current audio for non-multiple
 * modes, and takes an AudioSource. It starts the source with the channel's volume, mute and pause
 * applied and records the result. With an async loader the caller gets an AudioData with no source
 * at once, and the load callback later fills it in or disposes it. DisposeAudio undoes this: it
 * removes the data from the list and pools or destroys its GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Talmenix.Uno
{
    /// <summary>
    /// 音频通道
    /// 支持音量大小，暂停，静音；
    /// 支持播放所控制：使用对象池进行重用
    /// 不再对实例化的GameObject进行跨场景持久化处理，使用者需要自己进行控制
    /// </summary>
    public class AudioChannel
    {
        /// <summary>
        /// Holds every AudioData the channel has started and not yet disposed. Volume, Mute, Pause,
        /// UnPause and StopAll iterate it, and MultipleIgnoreSameKey scans it for duplicate keys.
        /// </summary>
        private List<AudioData> _auds;
        private IAudioLoader _audLoader;
        /// <summary>
        /// May be null, in which case DisposeAudio destroys the GameObject instead of returning it
        /// to a pool.
        /// </summary>
        private GameObjectPool _pool;
        private float _volume;
        private bool _mute;

        public AudioChannel(string id,IAudioLoader audLoader ,GameObjectPool pool)
        {
            ID = id;
            _auds = new List<AudioData>();
            _audLoader = audLoader;
            _pool = pool;
            // Volume starts at full; _mute and IsPaused start false.
            _volume = 1.0f;
        }

        public IList<AudioData> AudioDataList
        {
            // The read-only wrapper stays over the live list, so callers see later additions and
            // removals but cannot change the list themselves.
            get { return _auds.AsReadOnly(); }
        }

        public IAudioLoader AudioLoader
        {
            get { return _audLoader; }
        }
        /// <summary>
        /// 音频通道中所有音频的音量大小
        /// </summary>
        public float Volume
        {
            get { return _volume; }
            set
            {
                // Clamped to 0..1, e.g. 1.5 becomes 1 and -0.2 becomes 0; an unchanged value skips
                // the loop. Sources started later pick up the value in the private Play.
                float v = Mathf.Clamp01(value);
                if (_volume == v) return;
                _volume = v;

                for (int i = 0; i < _auds.Count; i++)
                    _auds[i].Volume = _volume;
            }
        }

        /// <summary>
        /// 所有音频的静音开关
        /// </summary>
        public bool Mute
        {
            get { return _mute; }
            set
            {
                // Same pattern as Volume: push the flag to every tracked audio only when it
                // actually changes.
                if (_mute == value) return;
                _mute = value;

                for (int i = 0; i < _auds.Count; i++)
                    _auds[i].Mute = _mute;
            }
        }

        public string ID { get; private set; }

        /// <summary>
        /// 当前应该被播放的音频
        /// </summary>
        public AudioData CurrentAudio { get; private set; }

        /// <summary>
        /// 通道是否暂停（通道中的音频是否暂停）
        /// </summary>
        public bool IsPaused { get; private set; }

        /// <summary>
        /// 播放模式
        /// </summary>
        public AudioPlayMode DefaultPlayMode { get; set; }

        /// <summary>
        /// 获取正在播放的音频
        /// </summary>
        public AudioData GetAudio(string key)
        {
            // Returns the first entry with a matching key, or null when none matches, unlike Play,
            // which returns AudioData.Empty.
            for (int i = 0; i < _auds.Count; i++)
            {
                if (_auds[i].Key == key)
                    return _auds[i];
            }
            return null;
        }

        /// <summary>
        /// 使用默认播放模式播放一段音频
        /// </summary>
        /// <param name="key">音频key</param>
        /// <param name="loop">是否需要循环</param>
        public AudioData Play(string key, bool loop = false)
        {
            return Play(key, DefaultPlayMode, loop);
        }
        /// <summary>
        /// 使用指定的播放模式播放一段音频
        /// </summary>
        /// <param name="key">音频key</param>
        /// <param name="mode">播放模式</param>
        /// <param name="loop">是否需要循环</param>
        public AudioData Play(string key, AudioPlayMode mode, bool loop = false)
        {
            var options = new AudioPlayOptions
            {
                Key = key,
                Loop = loop,
                PlayMode = mode
            };
            return Play(options);
        }
        /// <summary>
        /// 以优先级方式播放一段音频
        /// </summary>
        /// <param name="key">音频key</param>
        /// <param name="priority">优先级 越小优先级越高</param>
        /// <param name="loop">是否需要循环</param>
        public AudioData Play(string key, int priority, bool loop = false)
        {
            var options = new AudioPlayOptions
            {
                Key = key,
                Loop = loop,
                PlayMode = AudioPlayMode.Priority,
                Priority = priority
            };
            return Play(options);
        }

        /// <summary>
        /// 通过路径(IAudioLoader.Key)播放
        /// 需通过Data.IsValid判断是否是能够播放的
        /// </summary>
        /// <param name="options">播放参数</param>
        public AudioData Play(AudioPlayOptions options)
        {
            // Checked before loading so a rejected request never triggers a load; the private Play
            // checks again because an async load may finish after CurrentAudio has changed.
            if (!IsAbleToPlay(options.Key, options.PlayMode, options.Priority))
                return AudioData.Empty;

            if (_audLoader.IsAsyncLoader)
            {
                // The placeholder has no source yet and is returned at once. The callback hands it
                // to the private Play, which either attaches a source to it or disposes it when
                // the clip is null or the mode now rejects it.
                AudioData data = new AudioData(options.Key, this, null, options.Priority);
                _audLoader.Load(options.Key, c =>
                {
                    Play(c, options, data);
                });
                return data;
            }
            else
            {
                var clip = _audLoader.Load(options.Key);
                // A failed synchronous load is logged and yields AudioData.Empty without touching
                // the channel's state.
                if (clip == null)
                {
                    UnityEngine.Debug.LogError("无法无法从路径:" + options.Key + "加载音频");
                    return AudioData.Empty;
                }
                return Play(clip, options, null);
            }
        }


        //预加载相关
        /// <summary>
        /// 使用指定的预加载数据，默认播放模式播放
        /// </summary>
        /// <param name="preWarmData">预加载冲的音频数据</param>
        /// <param name="loop">是否循环</param>
        public AudioData Play(AudioPreWarmData preWarmData, bool loop = false)
        {
            // The pre-warmed overloads skip the loader entirely and play the already loaded clip.
            if (preWarmData == null || preWarmData.IsEmpty) return AudioData.Empty;

            var options = new AudioPlayOptions
            {
                Key = preWarmData.Key,
                Loop = loop,
                PlayMode = DefaultPlayMode
            };

            return Play(preWarmData.Clip, options, null);
        }
        /// <summary>
        /// 使用指定的预加载数据，指定播放模式播放
        /// </summary>
        /// <param name="preWarmData">预加载冲的音频数据</param>
        /// <param name="mode">播放模式</param>
        /// <param name="loop">是否循环</param>
        public AudioData Play(AudioPreWarmData preWarmData, AudioPlayMode mode, bool loop = false)
        {
            if (preWarmData == null || preWarmData.IsEmpty) return AudioData.Empty;

            var options = new AudioPlayOptions
            {
                Key = preWarmData.Key,
                Loop = loop,
                PlayMode = mode
            };

            return Play(preWarmData.Clip, options, null);
        }
        /// <summary>
        /// 使用指定的预加载数据，以优先级方式播放
        /// </summary>
        /// <param name="preWarmData">预加载冲的音频数据</param>
        /// <param name="priority">优先级</param>
        /// <param name="loop">是否循环</param>
        public AudioData Play(AudioPreWarmData preWarmData, int priority, bool loop = false)
        {
            if (preWarmData == null || preWarmData.IsEmpty) return AudioData.Empty;

            var options = new AudioPlayOptions
            {
                Key = preWarmData.Key,
                Loop = loop,
                PlayMode = AudioPlayMode.Priority,
                Priority = priority
            };

            return Play(preWarmData.Clip, options, null);
        }



        /// <summary>
        /// 直接使用AudioClip播放
        /// </summary>
        public AudioData Play(AudioClip clip, AudioPlayOptions options)
        {
            // The clip's own name becomes the key, so the rename in the private Play leaves it
            // unchanged.
            options.Key = clip.name;
            return Play(clip, options, null);
        }


        private AudioData Play(AudioClip clip, AudioPlayOptions options, AudioData data)
        {
            // The two multiple modes neither replace CurrentAudio nor become it, so several such
            // sounds can play side by side.
            bool isMutiple = options.PlayMode == AudioPlayMode.Multiple
                             || options.PlayMode == AudioPlayMode.MultipleIgnoreSameKey;

            // A null clip from an async load also disposes the placeholder the caller already
            // holds.
            if (clip == null)
            {
                if (data != null)
                    DisposeAudio(data);
                return AudioData.Empty;
            }

            // 更改AudioClip名字为Key，unload的时候方便用名字进行查找
            clip.name = options.Key;

            // Second check for the async path, where the channel state may have changed while the
            // clip was loading.
            if (!IsAbleToPlay(options.Key, options.PlayMode, options.Priority))
            {
                if (data != null)
                    DisposeAudio(data);
                return AudioData.Empty;
            }

            // Non-multiple modes replace the current audio. Example: in Priority mode with current
            // priority 5, a request with priority 3 passes IsAbleToPlay, and the old audio is
            // disposed here.
            if (!isMutiple && CurrentAudio != null && !CurrentAudio.IsEmpty)
            {
                DisposeAudio(CurrentAudio);
                CurrentAudio = null;
            }

            // 获取一个AudioSource组件
            AudioSource source;
            if (data != null)
            {
                // A placeholder keeps any source it already has; otherwise AudioMaster supplies
                // one, passing this channel's pool.
                source = data.Source ?? AudioMaster.GetAudioSource(_pool);
            }
            else
            {
                source = AudioMaster.GetAudioSource(_pool);
            }

            source.clip = clip;
            source.loop = options.Loop;
            // Spatial settings are applied only when SpatialBlend is above zero.
            if (options.SpatialSettings.SpatialBlend > 0)
            {
                options.SpatialSettings.ApplyTo(source);
            }

            // Unity's PlayDelayed takes the delay in seconds.
            if (options.Delay > 0)
                source.PlayDelayed(options.Delay);
            else
                source.Play();
            // Volume and mute come from the channel, not from the options, so every audio in the
            // channel shares them.
            source.volume = Volume;
            source.mute = Mute;
            // 如果当前通道是暂停状态，新音频也需要暂停
            if (IsPaused)
            {
                // Keeps a newly started audio in step with a paused channel until UnPause is
                // called.
                source.Pause();
            }

            // 创建一个AudioData 或者 更新上一个
            if (data != null)
            {
                // Calls a method named Load on the existing placeholder through Reflection(),
                // passing the source, so the object the caller already holds becomes playable.
                data.Reflection().Invoke("Load", new object[] { source });
            }
            else
            {
                data = new AudioData(options.Key, this, source, options.Priority);
            }

            // 获取Source上的AudioMonitor进行监听
            AudioMonitor monitor = source.GetComponent<AudioMonitor>();
            monitor.Data = data;
            // Only non-multiple audio becomes CurrentAudio, so multiple-mode sounds never block
            // StopSame, IgnoreFromSameKey or Priority requests.
            if (!isMutiple)
                CurrentAudio = data;
            _auds.Add(data);


            return data;
        }



        /// <summary>
        /// 预加载回调模式播放
        /// </summary>
        public void Play(string key, Action<AudioData> onComplete, bool loop = false)
        {
            Play(key, DefaultPlayMode, onComplete, loop);
        }

        public void Play(string key, AudioPlayMode mode, Action<AudioData> onComplete, bool loop = false)
        {
            // Priority is left at its default, which only matters in Priority mode.
            var options = new AudioPlayOptions();
            options.Key = key;
            options.Loop = loop;
            options.PlayMode = mode;
            Play(options, onComplete);
        }
        public void Play(AudioPlayOptions options, Action<AudioData> onComplete)
        {
            // In the callback variants onComplete is always invoked, receiving AudioData.Empty
            // when the request is rejected.
            if (!IsAbleToPlay(options.Key, options.PlayMode, options.Priority))
            {
                if (onComplete != null)
                    onComplete(AudioData.Empty);
                return;
            }

            if (_audLoader.IsAsyncLoader)
            {
                AudioData data = new AudioData(options.Key, this, null, options.Priority);
                _audLoader.Load(options.Key, c =>
                {
                    // onComplete receives the placeholder itself, even when the private Play
                    // disposed it and returned AudioData.Empty.
                    Play(c, options, data);
                    if (onComplete != null)
                        onComplete(data);
                });
            }
            else
            {
                var clip = _audLoader.Load(options.Key);
                // Unlike the returning overload, a null clip here logs nothing.
                var a = clip == null ? AudioData.Empty : Play(clip, options, null);
                if (onComplete != null)
                    onComplete(a);
            }
        }

        /// <summary>
        /// 释放掉一个音频(停止播放，并回收AudioSouce进入缓存池，参考AudioMaster.GetAudioSource)
        /// </summary>
        public void DisposeAudio(AudioData data)
        {
            // Removal comes first so that Purge's backward loop stays in range.
            _auds.Remove(data);

            if (data == CurrentAudio)
                CurrentAudio = null;

            if (data.Source != null)
            {
                // Before pooling, the clip and the monitor's Data are cleared so that a reused
                // source holds no link to the disposed data.
                if (data.IsQualifiedForPooling)
                {
                    var source = data.Source;
                    source.clip = null;
                    var monitor = source.GetComponent<AudioMonitor>();
                    monitor.Data = null;
                    if (_pool != null)
                    {
                        _pool.Set(source.gameObject);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(source.gameObject);
                    }
                }
                else
                {
                    // Data not qualified for pooling has its GameObject handed to the pool's
                    // DisposeObject, or destroyed when there is no pool.
                    if (_pool != null)
                        _pool.DisposeObject(data.Source.gameObject);
                    else
                    {
                        UnityEngine.Object.DestroyObject(data.Source.gameObject);
                    }
                }
            }

            // Runs whether or not the data had a source, so placeholders are cleared as well.
            data.__DisposeData();
        }


        //---------------------------------------//
        /// <summary>
        /// 暂停所有音频
        /// </summary>
        public void Pause()
        {
            for (int i = 0; i < _auds.Count; i++)
            {
                _auds[i].Pause();
            }
            // Stored so that sources started while paused are paused at once by the private Play.
            IsPaused = true;
        }
        /// <summary>
        /// 恢复所有音频
        /// </summary>
        public void UnPause()
        {
            for (int i = 0; i < _auds.Count; i++)
            {
                _auds[i].UnPause();
            }
            IsPaused = false;
        }
        /// <summary>
        /// 停止所有音频
        /// </summary>
        public void StopAll()
        {
            // Stops every audio but disposes none, so the entries stay in the list and keep their
            // sources.
            for (int i = 0; i < _auds.Count; i++)
            {
                _auds[i].Stop();
            }
        }
        /// <summary>
        /// 停止并清除所有音频资源信息
        /// </summary>
        public void Purge()
        {
            // Walks backwards because DisposeAudio removes entries; with Count 3 it visits 2, 1,
            // 0.
            for (int i = _auds.Count; i-- > 0;)
            {
                DisposeAudio(_auds[i]);
            }
            _auds = new List<AudioData>();
        }
        /// <summary>
        /// 卸载一段音频
        /// </summary>
        public void UnloadResources(string name)
        {
            // Does nothing unless the loader implements IAudioUnload; the clip rename to Key lets
            // the loader find clips by name.
            if (_audLoader is IAudioUnload)
            {
                (_audLoader as IAudioUnload).Unload(name);
            }
        }
        public void UnloadResources(params string[] names)
        {
            if (_audLoader is IAudioUnload)
            {
                (_audLoader as IAudioUnload).Unload(names);
            }
        }
        /// <summary>
        /// 卸载所有音频
        /// </summary>
        public void UnloadAllResources()
        {
            if (_audLoader is IAudioUnload)
            {
                (_audLoader as IAudioUnload).UnloadAll();
            }
        }

        /// <summary>
        /// 是否能够播放
        /// </summary>
        private bool IsAbleToPlay(string key, AudioPlayMode mode, int priority)
        {
            // StopSame plays only when no current audio is valid, so a playing or paused current
            // audio blocks any new one.
            if (mode == AudioPlayMode.StopSame)
            {
                // 检查是否正在播放中或者是暂停中
                return !IsCurrentAudioValid() || CurrentAudio.IsEmpty;
            }
            else if (mode == AudioPlayMode.IgnoreFromSameKey)
            {
                // Rejected only when a valid current audio has the same key; a different key then
                // replaces it.
                return !IsCurrentAudioValid() || CurrentAudio.IsEmpty || CurrentAudio.Key != key;
            }
            else if (mode == AudioPlayMode.Priority)
            {
                // Smaller numbers win: a current priority of 2 rejects a new 2 and accepts a new
                // 1.
                if (IsCurrentAudioValid() && !CurrentAudio.IsEmpty)
                    return CurrentAudio.Priority > priority;
                return true;
            }
            else if (mode == AudioPlayMode.Interrupt)
            {
                // Interrupt always plays and, being non-multiple, disposes the current audio.
                return true;
            }
            else if (mode == AudioPlayMode.Multiple)
            {
                return true;
            }
            else if (mode == AudioPlayMode.MultipleIgnoreSameKey)
            {
                // Scans every tracked audio, not just CurrentAudio, so any live entry with the
                // same key blocks the request.
                for (int i = 0; i < _auds.Count; i++)
                {
                    if (_auds[i].Key == key)
                        return false;
                }
                return true;
            }
            // Any mode not listed above is rejected.
            return false;
        }
        /// <summary>
        /// 上一次获取到的音频是否还在播放
        /// </summary>
        private bool IsCurrentAudioValid()
        {
            // A current audio without a source does not count as valid.
            if (CurrentAudio != null)
                return !CurrentAudio.IsEmpty && CurrentAudio.Source != null;
            return false;
        }
    }
}
