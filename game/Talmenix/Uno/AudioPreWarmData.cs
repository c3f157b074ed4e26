/*
 * Tracks one pre-warmed sound by key: whether it is still loading, and the clip and AudioSource it
 * ends up with. WaitForAudioPreWarmDataLoaded polls IsLoading to hold a coroutine until SetData is
 * called.
 */
using System.Diagnostics;
using UnityEngine;

namespace Talmenix.Uno
{
    public class AudioPreWarmData
    {
        //声明
        //是否正在加载
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isLoading;

        //Key
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _key;

        //声音片段
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AudioClip _clip;

        //声音组件
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AudioSource _source;

        //声明访问器
        public bool IsLoading
        {
            get { return _isLoading; }
            private set { _isLoading = value; }
        }

        public string Key
        {
            get { return this._key; }
            private set { _key = value; }
        }

        public AudioClip Clip
        {
            get { return this._clip; }
            private set { _clip = value; }
        }

        public AudioSource Source
        {
            get { return this._source; }
            private set { _source = value; }
        }

        public bool IsEmpty
        {
            // Stays true until SetData supplies a non-null clip; passing a null clip leaves the
            // entry empty.
            get { return Clip == null; }
        }

        //构造方法
        public AudioPreWarmData(string key, bool isAsync)
        {
            // An asynchronous entry starts out loading and a synchronous one does not; within this
            // class only SetData clears the flag.
            IsLoading = isAsync;
            Key = key;
        }

        public void SetData(AudioSource source, AudioClip clip)
        {
            Clip = clip;
            Source = source;
            // The flag is cleared only after the clip and source are stored, so a waiting
            // WaitForAudioPreWarmDataLoaded resumes with both in place.
            IsLoading = false;
        }
        public void Unload()
        {
        }
    }
}
