/*
 * Builds an index of audio assets from the asset bundle manager's resource manifest and answers
 * lookups for an asset's path. LoadAudioManifest walks every bundle whose name starts with
 * "audio_master". Names containing "$" go to the localized reader and the rest to the normal
 * reader. Both readers parse the name into a code name and a bundle name and group the results
 * under one AudioManifestData per code name. GetFilePath builds the index lazily on first use,
 * then resolves code name, bundle, optional language and file name in that order, logging and
 * returning null at the first miss.
 */
using System;

using System.IO;


using System.Collections.Generic;

using System.Linq;


using UnityEngine;


using System.Text.RegularExpressions;

using Talmenix.Uno.AssetBundleManager;

namespace Talmenix.Uno

{
    /// <summary>
    /// Callers reach the instance through the LazyEasyAccess base. The built index lives in
    /// Mainfest and is replaced as a whole on each successful LoadAudioManifest call.
    /// </summary>
    public class AudioManifestManagerV2 : LazyEasyAccess<AudioManifestManagerV2>

    {

        public AudioManifestManagerV2() { }

		public AudioManifestV2 Mainfest { get; private set; }
        public void LoadAudioManifest()
        {
            // Without a ready asset bundle manager the method returns before touching Mainfest. An
            // earlier index stays in place, and on a first call Mainfest stays null, which
            // GetFilePath reports as a load failure.
            if (MonoSingleton<AssetBundleManager.AssetBundleManager>.Ins == null
                || !MonoSingleton<AssetBundleManager.AssetBundleManager>.Ins.IsReady)
                return;

            // The new index is filled locally and assigned only at the end, so lookups never see a
            // half-built manifest.
            var manifest = new AudioManifestV2();

            var allBundles = MonoSingleton<AssetBundleManager.AssetBundleManager>.Ins.ResourcesManifest.Data
                .AssetBundles.Keys.Where(a => a.StartsWith("audio_master"));
            foreach (var bn in allBundles)
            {
                // Only this exact name is skipped. Other names under the prefix that fit neither
                // reader's slash count are dropped by the readers without a log.
                if (bn == "audio_master/__exclude__")
                    continue;

                // Any name with "$" anywhere is read as localized. The normal reader rejects a
                // bundle name that is already registered, and the localized reader rejects one
                // held by a normal bundle. So for a given code name and bundle name, whichever
                // form the key enumeration yields first wins.
                if (bn.Contains("$"))
                {
                    ReadLocalizedBundle(bn, manifest);
                }
                else
                {
                    ReadNormalBundle(bn, manifest);
                }
            }

            Mainfest = manifest;
        }
        public string GetFilePath(string codeName, string bundleName, string fileName, string lang)
        {
            if (Mainfest == null)
                LoadAudioManifest();
            if (Mainfest == null)
            {
                Debug.LogError("读取AudioManifest失败. 可能是:\n1. 过早执行加载行为.\n2. AssetBundleManager有问题导致无法读取到有效数据.");
                return null;
            }
            // Code name, bundle name and language are lowered only when non-empty, so null stays
            // null for the groups that have no code name. fileName is lowered unconditionally and
            // must not be null.
            if (!string.IsNullOrEmpty(codeName))
                codeName = codeName.ToLower();
            if (!string.IsNullOrEmpty(bundleName))
                bundleName = bundleName.ToLower();
            if (!string.IsNullOrEmpty(lang))
                lang = lang.ToLower();                                            
            fileName = fileName.ToLower();


            // find assetbundle from manifest.
            AudioManifestData manifestData = Mainfest.GetManifestByCodeName(codeName);
            if (manifestData == null)
            {
                Debug.LogError("没有找到相关的ManifestData, CodeName: " + codeName);
                return null;
            }

            // find specific bundle from assetbundle.
            var bundle = manifestData.GetAssetBundleByName(bundleName);
            if (bundle == null)
            {
                Debug.LogError("没有在名为" + codeName + "的manifest中找到相关bundle: " + bundleName);
                return null;
            }


            // A localized bundle needs a language: lang selects the per-language file map, then
            // fileName selects the asset path inside that map.
            if (bundle.IsLocalized)
            {
                if (!bundle.LocalizedFiles.ContainsKey(lang))
                {
                    Debug.Log("在bundle\"" + bundleName + "\"没有找到相关语言\"" + lang + "\"配置.");
                    return null;
                }

                if (!bundle.LocalizedFiles[lang].ContainsKey(fileName))
                {
                    Debug.Log("在bundle\"" + bundleName + "\"没有找到名为：\"" + fileName + "\"的文件.");
                    return null;
                }

                return bundle.LocalizedFiles[lang][fileName];
            }
            else
            {
                if (!bundle.Files.ContainsKey(fileName))
                {
                    Debug.Log("在bundle\"" + bundleName + "\"没有找到名为：\"" + fileName + "\"的文件.");
                    return null;
                }

                return bundle.Files[fileName];
            }
        }


        // "audio_master/codename/zh_cn/xxx.assetbundle"
        // "audio_master/codename/xxx/zh_cn/yyy.assetbundle"
        // "audio_master/codename/xxx/yyy.assetbundle"
        private void ReadLocalizedBundle(string bn, AudioManifestV2 manifest)
        {
            string codeName;
            string bundleName;
            string lang;
            // Names whose slash count or pattern does not fit are ignored without a log.
            if (TryGetLocalizedAudioData(bn, out codeName, out bundleName, out lang))
            {
                AudioManifestData md = manifest.GetManifestByCodeName(codeName);
                if (md == null)
                {
                    md = new AudioManifestData() { CodeName = codeName };
                    manifest.ManifestDataList.Add(md);
                }

                var ad = md.GetAssetBundleByName(bundleName);
                // A bundle name already registered as non-localized blocks this localized variant.
                // An existing localized entry instead gains one more language.
                if (ad != null && !ad.IsLocalized)
                {
                    Debug.LogError("找到相同Assetbundle Name却不是多语言AssetBundle: " + ad.Name);
                    return;
                }
                if (ad == null)
                {
                    ad = new AudioAssetBundleData()
                    {
						 Name= bundleName, //区分大小写  
	                     IsLocalized = true
                    };
                    md.AssetBundles.Add(ad);
                }
                if (ad.LocalizedFiles == null)
                {
                    ad.LocalizedFiles = new Dictionary<string, Dictionary<string, string>>();
                }
                // Each language may appear once per bundle. A second bundle name that maps to the
                // same code name, bundle name and language is dropped.
                if (ad.LocalizedFiles.ContainsKey(lang))
                {
                    Debug.LogError("" + bn + "已经存在，放弃重复的assetbundle");
                    return;
                }

                var resourcesAssetBundle = MonoSingleton<AssetBundleManager.AssetBundleManager>.Ins.ResourcesManifest.Data.AssetBundles[bn];
                if (resourcesAssetBundle == null)
                {
                    Debug.LogError("名为：" + bn + "的AssetBundle信息不存在");
                    return;
                }
                var files = new Dictionary<string, string>();
                ad.LocalizedFiles.Add(lang, files);
                foreach (var r in resourcesAssetBundle.Assets)
                {
                    // Files are keyed by asset file name without directory or extension, so
                    // "Assets/Audio/Hello.ogg" gives "Hello". If two assets share that name,
                    // Dictionary.Add throws ArgumentException.
                    string key = Path.GetFileNameWithoutExtension(r);
                    files.Add(key, r);
                }
            }
        }

        // "audio_master/codename/xxx.assetbundle"
        private void ReadNormalBundle(string bn, AudioManifestV2 manifest)
        {
            string codeName;
            string bundleName;
            if (TryGetAudioData(bn, out codeName, out bundleName))
            {
                AudioManifestData md = manifest.GetManifestByCodeName(codeName);
                if (md == null)
                {
                    md = new AudioManifestData() { CodeName = codeName };
                    manifest.ManifestDataList.Add(md);
                }

                var ad = md.GetAssetBundleByName(bundleName);
                // Any existing entry with this bundle name, localized or not, makes this bundle a
                // duplicate.
                if (ad != null)
                {
                    Debug.LogError("" + bn + "已经存在，放弃重复的assetbundle");
                    return;
                }

                var resourcesAssetBundle = MonoSingleton<AssetBundleManager.AssetBundleManager>.Ins.ResourcesManifest.Data.AssetBundles[bn];
                if (resourcesAssetBundle == null)
                {
                    Debug.LogError("名为：" + bn + "的AssetBundle信息不存在");
                    return;
                }

                // Normal bundles hold a single flat file map and leave LocalizedFiles unset.
                ad = new AudioAssetBundleData()
                {
                    Name = bundleName, //区分大小写
                    IsLocalized = false,
                    Files = new Dictionary<string, string>()
                };
                md.AssetBundles.Add(ad);

                foreach (var r in resourcesAssetBundle.Assets)
                {
                    string key = Path.GetFileNameWithoutExtension(r);
                    ad.Files.Add(key, r);
                }
            }
        }
        /// <summary>
        /// Splits a localized bundle name by counting slashes, then drops the first character of
        /// the bundle segment. "audio_master/ui/$Voice/zh_cn" has three slashes and gives code name
        /// "ui", bundle name "Voice" and language "zh_cn". "audio_master/$Voice/en" has two and
        /// gives a null code name, "Voice" and "en".
        /// </summary>
        private bool TryGetLocalizedAudioData(string assetbundleName, out string codeName, out string bundleName, out string lang)
        {
            codeName = null;
            bundleName = null;
            lang = null;

            // Any count other than two or three returns false with all outputs null.
            var separatorCount = assetbundleName.Count(a => a == '/');
            if (separatorCount == 3)
            {
                // audio_master/codename/xxx/zh_cn/yyy.assetbundle
                const string pattern = @"audio_master\/(.+)\/(.+)\/(.+)";
                var match = Regex.Match(assetbundleName, pattern);
                if (!match.Success)
                    return false;
                codeName = match.Groups[1].Value;
                bundleName = match.Groups[2].Value.Substring(1); //区分大小写
                lang = match.Groups[3].Value;
            }
            else if (separatorCount == 2)
            {
                // audio_master/codename/zh_cn/xxx.assetbundle
                const string pattern = @"audio_master\/(.+)\/(.+)";
                var match = Regex.Match(assetbundleName, pattern);
                if (!match.Success)
                    return false;

                codeName = null;
                bundleName = match.Groups[1].Value.Substring(1); //区分大小写
                lang = match.Groups[2].Value;
            }
            else
            {
                // not supported.
                return false;
            }
            return true;
        }



        // 传入的是AssetBundleName
        private bool TryGetAudioData(string assetbundleName, out string codeName, out string bundleName)
        {
            codeName = null;
            bundleName = null;

            var separatorCount = assetbundleName.Count(a => a == '/');
            if (separatorCount == 2)
            {
                // audio/codename/xxx.assetbundle
                const string pattern = @"audio_master\/(.+)\/(.+)";
                var match = Regex.Match(assetbundleName, pattern);
                if (!match.Success)
                    return false;
                codeName = match.Groups[1].Value;
                bundleName = match.Groups[2].Value;
            }
            else if (separatorCount == 1)
            {
                // audio/xxx.assetbundle
                const string pattern = @"audio_master\/(.+)";
                var match = Regex.Match(assetbundleName, pattern);
                if (!match.Success)
                    return false;
                codeName = null;
                bundleName = match.Groups[1].Value;
            }
            else
            {
                // not supported.
                return false;
            }
            return true;
        }
    }
}
