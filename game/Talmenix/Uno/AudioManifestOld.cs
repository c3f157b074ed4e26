/*
 * Serializable shapes of the old JSON audio manifest: a manifest holds config entries for bundles,
 * and each entry holds keyed sub-entries with paths.
 */
using System;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 语音对象
    /// </summary>
    [Serializable]
    public class AudioManifest
    {
        public AudioABConfigData[] dataList;
        /// <summary>
        /// Audio Bundle连接前缀
        /// </summary>
        public string prefix;
        /// <summary>
        /// 资源BaseUrl
        /// </summary>
        [NonSerialized]
        public string baseUrl;

        public void Optimize()
        {
            foreach (AudioABConfigData audioABConfigData in dataList)
            {
                // Each entry gets the manifest-level prefix and loses whatever it held; this runs
                // after parsing because the entry's own prefix is not serialized.
                audioABConfigData.prefix = prefix;
            }
        }
    }

    //AudioBundle格式
    [System.Serializable]
    public class AudioABConfigData
    {
        [System.NonSerialized]
        public string baseUrl;
        [System.NonSerialized]
        public string prefix;
        //Bundle名称
        public string name;
        public bool isLocalizedData;
        public AudioABConfigSubData[] subDataList;

        //通过Key获取字段
        public AudioABConfigSubData GetSubDataByKey(string key)
        {
            // The first sub-entry whose key is exactly equal wins; null comes back when none
            // match.
            for (int i = 0; i < subDataList.Length; i++)
            {
                if (subDataList[i].key == key)
                {
                    return subDataList[i];
                }
            }
            return null;
        }
    }

    //AudioBundle二级格式
    [System.Serializable]
    public class AudioABConfigSubData
    {
        public string key;
        public string audioBasePath;
        public string assetBundleUrl;
    }
}
