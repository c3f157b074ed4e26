namespace DraveTia
{
    using Talmenix.Uno;
    using UnityEngine;

    /// <summary>
    /// The game's sounds. Keys are Resources paths ("audio/sfx/CJ02_01"; "$" stands for the current
    /// language, "audio/voice/$/00002"), played on the Talmenix AudioMaster channel "DraveTia".
    /// </summary>
    public static class AudioManager
    {
        public const string CHANNEL_ID = "DraveTia";

        public static AudioChannel Channel
        {
            get
            {
                if (AudioMaster.LocalizedKey == null)
                    AudioMaster.LocalizedKey = LazyEasyAccess<BasicEntry>.Ins;
                return AudioMaster.Get(CHANNEL_ID)
                    ?? AudioMaster.Create(CHANNEL_ID, new ResourcesAudioLoader(), Talmenix.Uno.AudioPlayMode.Multiple);
            }
        }

        public static AudioData Play(string key, bool loop, float delay = -1f)
        {
            return Play(key, AudioPlayMode.Normal, loop, delay);
        }

        /// <param name="delay">seconds before the sound starts; 0 or less: at once</param>
        public static AudioData Play(string key, AudioPlayMode mode = AudioPlayMode.Normal, bool loop = false, float delay = -1f)
        {
            var channel = Channel;
            if (mode == AudioPlayMode.Restart)
                Stop(key, true);
            return channel.Play(new AudioPlayOptions
            {
                Key = key,
                Loop = loop,
                Delay = delay,
                PlayMode = mode == AudioPlayMode.Normal
                    ? Talmenix.Uno.AudioPlayMode.MultipleIgnoreSameKey
                    : Talmenix.Uno.AudioPlayMode.Multiple
            });
        }

        /// <summary>
        /// Stops the latest sound of the key, or every sound of it when all is true.
        /// </summary>
        public static void Stop(string key, bool all = false)
        {
            var list = Channel.AudioDataList;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].Key != key)
                    continue;
                list[i].DisposeAudio();
                if (!all)
                    return;
            }
        }

        public static void StopAll()
        {
            Channel.Purge();
        }

        /// <summary>
        /// The clip of the key (language resolved), null if there is none.
        /// </summary>
        public static AudioClip GetAudioClip(string key)
        {
            return Channel.AudioLoader.Load(key);
        }
    }
}
