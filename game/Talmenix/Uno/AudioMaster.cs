/*
 * Keeps a static registry of audio channels keyed by string ID, plus the shared settings that new
 * channels and preloads draw on: default loader, GameObject pool, localized key and a legacy
 * manifest manager. Create builds a channel from the current default loader and pool, Get and
 * HasChannel search the registry, and Destroy removes a channel and purges it. LoadAudio and
 * GetAudioSource produce pooled or fresh GameObjects carrying an AudioSource and an AudioMonitor.
 * The unload methods forward to each distinct channel loader that also implements IAudioUnload.
 */
using System;

using System.Collections.Generic;

using System.Linq;
using UnityEngine;



namespace Talmenix.Uno

{
    /// <summary>

    ///     音效播放大师

    /// </summary>

    public static class AudioMaster

    {

        private static List<AudioChannel> _channels;

        private static AudioManifestManagerOld _manifestMgr;

        private static IAudioLocalizedKey _localizedKey;

        private static GameObjectPool _pool;

        private static IAudioLoader _defaultAudioLoader;



        /// <summary>
        /// Runs on first use of the class. It creates the registry list and a scene GameObject
        /// carrying MonoAudioMasterScript, then clears the pool so GetAudioSource creates fresh
        /// objects until a pool is assigned.
        /// </summary>
        static AudioMaster()

        {

            _channels = new List<AudioChannel>();

            var aud = new GameObject();

            aud.name = "[AudioMaster]";

            aud.AddComponent<MonoAudioMasterScript>();

            Pool = null;

        }



        /// <summary>

        ///     获取所有使用中的声道

        /// </summary>

        public static IList<AudioChannel> Channels => _channels.AsReadOnly();



        [Obsolete("this is a lagacy function, will remove soon.")]

        public static AudioManifestManagerOld ManifestManager



        {

            get { return _manifestMgr; }

            set

            {

                // The manager can be set once to a non-null value, after which further sets throw
                // InvalidOperationException. Assigning null leaves it settable.
                if (_manifestMgr != null)

                    throw new InvalidOperationException("不允许重复设置ManifestManager");

                _manifestMgr = value;

            }

        }



        public static IAudioLocalizedKey LocalizedKey

        {

            get { return _localizedKey; }

            set { _localizedKey = value; }

        }



        /// <summary>

        ///     声音预制体

        /// </summary>

        public static GameObjectPool Pool

        {

            get { return _pool; }

            // The assigned pool is used by channels created afterwards and by preloaded
            // sources.
            set { _pool = value; }



        }



        public static IAudioLoader DefaultAudioLoader

        {

            get { return _defaultAudioLoader; }

            set { _defaultAudioLoader = value; }

        }



        /// <summary>

        ///     卸载

        /// </summary>

        /// <param name="name">只允许传递一个</param>

        public static void UnloadResources(string name)

        {

            // Wraps the single name in an array for the params overload.
            UnloadResources(new[] { name });

        }



        public static void UnloadResources(params string[] names)

        {

            var unloads = GetAllAudioUnloads();

            foreach (var unload in unloads)

            {

                unload.Unload(names);

            }

        }



        /// <summary>

        ///     卸载所有的声音.

        /// </summary>

        public static void UnloadAllResources()

        {

            var unloads = GetAllAudioUnloads();

            foreach (var unload in unloads)

            {

                unload.UnloadAll();

            }

        }



        private static IEnumerable<IAudioUnload> GetAllAudioUnloads()

        {

            // A HashSet collapses a loader shared by several channels to one entry, so each loader
            // unloads once. Loaders not attached to any registered channel, including an unused
            // DefaultAudioLoader, are not reached.
            var hashSet = new HashSet<IAudioUnload>();

            foreach (var channel in _channels)

            {

                if (channel.AudioLoader is IAudioUnload)

                {

                    hashSet.Add(channel.AudioLoader as IAudioUnload);

                }

            }



            return hashSet;

        }



        /// <summary>

        ///     根据ID获取声道

        /// </summary>

        /// <param name="id"></param>

        /// <returns></returns>

        public static AudioChannel Get(string id)

        {

            // Linear search by ID that returns null when no channel matches.
            return _channels.FirstOrDefault(a => a.ID == id);

        }



        /// <summary>

        /// </summary>

        /// <param name="id">需要创建的声道ID</param>

        /// <param name="audioLoader">希望用于自动加载的加载器,如果给null，那么使用内建默认加载器</param>

        /// <param name="defaultPlayMode"></param>

        public static AudioChannel Create(string id, IAudioLoader audioLoader = null,

                                          AudioPlayMode defaultPlayMode = AudioPlayMode.IgnoreFromSameKey)

        {

            // Duplicate IDs throw ArgumentException, which keeps Get's first match the only match.
            if (HasChannel(id))

                throw new ArgumentException("声道ID重复");



            // A null argument falls back to the default loader as it is at this call. Changing
            // DefaultAudioLoader later does not alter what this channel was given.
            audioLoader = audioLoader ?? DefaultAudioLoader;

            var audioChannel = new AudioChannel(id, audioLoader, Pool);

            audioChannel.DefaultPlayMode = defaultPlayMode;

            _channels.Add(audioChannel);

            return audioChannel;

        }



        /// <summary>

        ///     检查声道ID

        /// </summary>

        /// <param name="id"></param>

        /// <returns></returns>

        public static bool HasChannel(string id)

        {

            return Get(id) != null;

        }



        /// <summary>

        ///     预加载音频

        /// </summary>

        /// <param name="key"></param>

        /// <param name="loader">Null表示用默认</param>

        public static AudioPreWarmData LoadAudio(string key, IAudioLoader loader = null)

        {

            // If both the argument and DefaultAudioLoader are null, reading IsAsyncLoader throws
            // NullReferenceException.
            loader = loader ?? DefaultAudioLoader;

            var data = new AudioPreWarmData(key, loader.IsAsyncLoader);

            if (loader.IsAsyncLoader)

            {

                // The async path returns data at once. The source comes from _pool as it stands
                // when the callback runs, not when LoadAudio was called.
                loader.Load(key,

                            (c) =>

                            {

                                var aud = GetAudioSource(_pool);

                                data.SetData(aud, c);

                            });



                return data;

            }



            var audioClip = loader.Load(key);



            // A failed synchronous load still returns data, but SetData is never called on it.
            if (audioClip == null)

            {

                Debug.LogError("无法无法从路径:" + key + "加载音频");

                return data;

            }



            var audioObj = GetAudioSource(_pool);

            data.SetData(audioObj, audioClip);

            return data;

        }



        public static AudioSource GetAudioSource(GameObjectPool pool)

        {

            GameObject gameobject;

            if (pool != null)

            {

                gameobject = pool.Get();

            }

            else

            {

                gameobject = new GameObject();

            }



            var audioSource = gameobject.GetComponent<AudioSource>();



            // An AudioSource is added only when missing, so pooled objects keep their existing
            // source and settings, while new ones start with playOnAwake off.
            if (audioSource == null)

            {

                gameobject.name = "Audio";

                audioSource = gameobject.AddComponent<AudioSource>();

                audioSource.playOnAwake = false;

            }



            // Every returned object carries an AudioMonitor, which tracks completion once its Data
            // is assigned.
            if (gameobject.GetComponent<AudioMonitor>() == null)

            {

                gameobject.AddComponent<AudioMonitor>();

            }



            return audioSource;

        }



        /// <summary>

        ///     销毁音轨

        /// </summary>

        /// <param name="id"></param>

        public static void Destroy(string id)

        {

            var ch = Get(id);

            // An unknown ID yields a null channel, which Destroy(AudioChannel) treats as absent
            // through IndexOf and skips.
            if (id != null)

            {

                AudioMaster.Destroy(ch);

            }

        }



        /// <summary>

        ///     销毁音轨

        /// </summary>

        /// <param name="ch"></param>

        public static void Destroy(AudioChannel ch)

        {

            var index = _channels.IndexOf(ch);

            if (index < 0)

                return;



            // The channel leaves the registry before Purge, so Get no longer finds it while it is
            // being purged.
            _channels.RemoveAt(index);

            ch.Purge();

        }
    }

}
