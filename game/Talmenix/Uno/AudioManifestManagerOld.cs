/*
 * Loads JSON audio manifests through a pluggable loader and looks up bundle config entries across
 * every manifest loaded so far. The constructor builds the path to audiomanifest.bin under the
 * streaming-assets folder and calls LoadManifest. LoadManifest creates the loader on first use,
 * reads the manifest through LoadFromLocalPath and appends any valid result to manifestList. The
 * two lookups search that list in load order, so earlier manifests win over later ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Talmenix.Uno
{
    public class AudioManifestManagerOld
    {
        //声明
        private IAudioManifestLoader _loader;
        private List<AudioManifest> manifestList;

        //构造方法
        public AudioManifestManagerOld()
        {
            manifestList = new List<AudioManifest>();

            //加载manifest
            string baseUrl = PathUtil.Build(Application.streamingAssetsPath, Talmenix.Uno.AudioAssetBundleUtil.DEFAULT_ROOT, "audiomanifest.bin");
            LoadManifest(baseUrl);
        }


        //加载本地manifest
        public static AudioManifest LoadFromLocalPath(string path, IAudioManifestLoader loader)
        {
            // The loader alone decides how a path becomes bytes; null or empty bytes skip parsing
            // and lead to the log message and a null result.
            byte[] bytes = loader.Load(path);

            if (bytes != null && bytes.Length > 0)
            {
                string content = Encoding.UTF8.GetString(bytes);
                AudioManifest audioManifest = null;

                try
                {
                    // JsonUtility fills only serialized fields, so baseUrl stays unset until it is
                    // derived from the path below.
                    audioManifest = JsonUtility.FromJson<AudioManifest>(content);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    audioManifest = null;
                }

                if (audioManifest == null || audioManifest.dataList == null || audioManifest.dataList.Length <= 0)
                {
                    Debug.LogError("读取到的manifest不是有效的json字符串");
                    return null;
                }

                string realBaseUrl = path;
                // The base URL is the path without its file name, so
                // "root/audio/audiomanifest.bin" gives "root/audio"; with no slash, or only a
                // leading one, the full path is kept.
                int index = realBaseUrl.LastIndexOf('/');
                if (index > 0)
                {
                    realBaseUrl = realBaseUrl.Substring(0, index);
                }

                audioManifest.baseUrl = realBaseUrl;

                // Must run after the validity check above, because it walks dataList to copy the
                // manifest prefix into each entry, which GetConfigData then filters on.
                audioManifest.Optimize();
                return audioManifest;
            }


            Debug.Log("无法读取到有效的audio manifest v1内容。");

            return null;
        }

        //加载manifest
        public void LoadManifest(string path)
        {
            //获取实现类的type
            if (_loader == null)
            {
                IEnumerable<Type> loaders = ReflectionUtil.FindSubTypesInAllAssemblies<IAudioManifestLoader>();
                // If more than one loader type is found, the first that is not
                // DefaultAudioManifestLoader is chosen; with one or none,
                // DefaultAudioManifestLoader is used. The instance is cached in _loader for later
                // calls.
                Type loaderType = loaders.Count() > 1 ? loaders.Where(a => a.FullName != typeof(DefaultAudioManifestLoader).FullName).FirstOrDefault() : typeof(DefaultAudioManifestLoader);
                if (loaderType == null)
                {
                    loaderType = typeof(DefaultAudioManifestLoader);
                }
                //创建实现类
                _loader = loaderType.Assembly.CreateInstance(loaderType.FullName) as IAudioManifestLoader;
            }

            AudioManifest am = LoadFromLocalPath(path, _loader);
            if (am != null)
            {
                manifestList.Add(am);
            }
        }

        /// <summary>
        /// 从多个当前加载的ABConfigData 中获取配置信息
        /// </summary> 
        public AudioABConfigData GetConfigData(string name, string prefix, out string baseUrl, bool ignoreCase = true)
        {
            for (int j = 0; j < manifestList.Count; j++)
            {
                var manifest = manifestList[j];
                foreach (var cfg in manifest.dataList)
                {
                    // A null or empty prefix matches every entry; otherwise the entry's prefix
                    // must equal it, ignoring case unless ignoreCase is false. The name is then
                    // compared the same way.
                    if (string.IsNullOrEmpty(prefix) || !string.IsNullOrEmpty(prefix) && String.Compare(cfg.prefix, prefix, ignoreCase) == 0)
                    {
                        if (String.Compare(cfg.name, name, ignoreCase) == 0)
                        {
                            baseUrl = manifest.baseUrl;
                            return cfg;
                        }
                    }
                }
            }
            Debug.LogError("找不到合适的AudioABConfigData by name: " + name);
            baseUrl = null;

            return null; ;
        }

        /// <summary>
        /// 通过AudioABConfigSubData 从多个加载过的ABConfigData 中获取配置信息
        ///通过配置数据结果的子结构来查找配置。
        /// </summary> 
        public AudioABConfigData GetConfigDataBySubData(AudioABConfigSubData subData)
        {
            for (int j = 0; j < manifestList.Count; j++)
            {
                var manifest = manifestList[j];
                foreach (var cfg in manifest.dataList)
                {
                    // Contains compares instances because AudioABConfigSubData does not override
                    // Equals, so subData must be an object taken from one of these manifests, not
                    // an equal copy.
                    if (cfg.subDataList.Contains(subData))
                        return cfg;
                }
            }
            return null;
        }
    }
}
