using System;
using UnityEngine;

namespace Talmenix.Uno
{
    public class AudioDataset : ScriptableObject
    {
        /// <summary>
        /// Audio ID
        /// </summary>
        public string id;

        /// <summary>
        /// 是否是多语言数据集
        /// </summary>
        public bool isLocalizedDataset;

        /// <summary>
        /// Audio 数据集
        /// </summary>
        public AudioDataDetailCollection[] dataset;

        /// <summary>
        /// A plain dataset reads its first collection, a localized one the collection of the current
        /// language (AudioMaster.LocalizedKey), else its first; an empty dataset array throws.
        /// </summary>
        public AudioClip GetClip(string key)
        {
            if (!isLocalizedDataset)
            {
                //非多语言表情
                AudioDataDetailCollection current = dataset[0];
                return GetClipFromAudioDataField(current, key);
            }
            else
            {
                //是多语言表情
                AudioDataDetailCollection current = Array.Find(dataset, d => d.lang == AudioMaster.LocalizedKey.GetKey()) ?? dataset[0];
                return GetClipFromAudioDataField(current, key);
            }
        }

        /// <summary>
        /// 根据key从AudioDataDetailCollection获取AudioClip
        /// </summary>
        private AudioClip GetClipFromAudioDataField(AudioDataDetailCollection addc,string key)
        {
            // Exact key match, first hit wins; returns null when no clip has that key.
            for (int i = 0; i < addc.clips.Length; i++)
            {
                if (addc.clips[i].key == key)
                {
                    return addc.clips[i].val;
                }
            }
            return null;
        }
    }

    [Serializable]
    public class AudioDataDetail
    {
        public string key;
        public AudioClip val;
    }

    /// <summary>
    /// 用来存储一类Dataset数据的类
    /// </summary>
    [Serializable]
    public class AudioDataDetailCollection
    {
        /// <summary>
        /// Collection key for data that has no language.
        /// </summary>
        public const string KEY = "__GENERAL__";

        public string lang;
        public AudioDataDetail[] clips;
    }
}
