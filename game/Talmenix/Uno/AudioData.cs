/*
 * One playback entry owned by an AudioChannel. It wraps an AudioSource that may still be null
 * while loading. Volume, mute, pause and stop reach the Source only when it exists, but the pause
 * flag is kept either way, so IsPaused is already correct before loading ends. DisposeAudio hands
 * the entry to its channel, and __DisposeData marks the entry empty and drops its Source.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Talmenix.Uno
{
    /// <summary>
    /// 声道中的一段音频。异步加载时先以没有Source的占位返回，加载完成后声道通过反射调用Load填入Source。
    /// </summary>
    public class AudioData
    {
        /// <summary>
        /// 无法播放时返回的空音频，不属于任何声道
        /// </summary>
        public static readonly AudioData Empty = new AudioData(null, null, null, 0);

        private AudioChannel _channel;
        private bool _paused;
        /// <summary>
        /// Set only by __DisposeData, and nothing clears it.
        /// </summary>
        private bool _disposed;

        public AudioData(string key, AudioChannel channel, AudioSource source, int priority)
        {
            Key = key;
            _channel = channel;
            Source = source;
            Priority = priority;
            Complete = new UnityEvent();
            AutoDispose = true;
        }

        public string Key { get; private set; }

        public int Priority { get; private set; }

        public AudioSource Source { get; private set; }

        /// <summary>
        /// 播放结束时触发
        /// </summary>
        public UnityEvent Complete { get; private set; }

        /// <summary>
        /// 播放结束后是否自动释放
        /// </summary>
        public bool AutoDispose { get; set; }

        /// <summary>
        /// Empty和已释放的音频
        /// </summary>
        public bool IsEmpty
        {
            // Empty has no channel, so it always reports empty, and DisposeAudio on it does
            // nothing.
            get { return _channel == null || _disposed; }
        }

        /// <summary>
        /// 自身或所在声道处于暂停
        /// </summary>
        public bool IsPaused
        {
            get { return _paused || (_channel != null && _channel.IsPaused); }
        }

        /// <summary>
        /// 带有AudioMonitor的Source是声道发出的，可以回收
        /// </summary>
        public bool IsQualifiedForPooling
        {
            get { return Source != null && Source.GetComponent<AudioMonitor>() != null; }
        }

        public float Volume
        {
            set { if (Source != null) Source.volume = value; }
        }

        public bool Mute
        {
            set { if (Source != null) Source.mute = value; }
        }

        public void Pause()
        {
            // The flag is set even without a Source, so an entry whose Source loads later still
            // reads as paused.
            _paused = true;
            if (Source != null) Source.Pause();
        }

        public void UnPause()
        {
            _paused = false;
            if (Source != null) Source.UnPause();
        }

        public void Stop()
        {
            if (Source != null) Source.Stop();
        }

        /// <summary>
        /// 停止并交还给声道
        /// </summary>
        public void DisposeAudio()
        {
            if (_channel != null) _channel.DisposeAudio(this);
        }

        public void __DisposeData()
        {
            _disposed = true;
            // With Source dropped, later Volume, Mute, Pause and Stop calls do nothing.
            Source = null;
        }

        // 异步加载完成后由AudioChannel反射调用
        private void Load(AudioSource source)
        {
            // Replaces Source without touching the paused or disposed flags.
            Source = source;
        }
    }
}
