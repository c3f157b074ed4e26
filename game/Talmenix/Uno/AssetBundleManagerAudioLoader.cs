using System;
using Talmenix.Uno.AssetBundleManager;
using UnityEngine;

namespace Talmenix.Uno
{
    public class AssetBundleManagerAudioLoader : IAudioLoader
    {
        public AssetBundleManagerAudioLoader()
        {
        }

        public AssetBundleManagerAudioLoader(String codeName)
        {
            // With the parameterless constructor CodeName stays null, so keys that omit their own
            // code name have nothing to fall back to.
            CodeName = codeName;
        }
        
        public String CodeName { get; private set; }

        public bool IsAsyncLoader
        {
            get { return false; }
        }


        public void Load(String key, Action<AudioClip> onComplete)
        {
            throw new NotSupportedException();
        }

        public void Load(String key, String lang, Action<AudioClip> onComplete)
        {
            throw new NotSupportedException();
        }

        public AudioClip Load(String key)
        {
            // The language comes from AudioMaster's localized key, so the clip that loads follows
            // the current language setting.
            string aLang = AudioMaster.LocalizedKey.GetKey();
            return Load(key, aLang);
        }

        public AudioClip Load(String key, String lang)
        {
            // An empty or null key only logs an error and returns null, while a non-empty key
            // without the prefix throws below.
            if (string.IsNullOrEmpty(key))
            {
                Debug.LogError("参数key为空");
                return null;
            }

            if (key.StartsWith("am://"))
            {
                return GetAudioClipByAmProtocol(key, lang);
            }
            else
            {
                throw new ArgumentException("当前key使用了并未使用\"am://\"协议,旧的路径key已经被弃用");
            }
        }

        /// <summary>
        /// Returns true only when the key resolves, its code name has a manifest, and that manifest
        /// holds an asset bundle under the lowercased asset name that is marked localized; every
        /// other case returns false.
        /// </summary>
        public bool IsLocalizedKey(string key)
        {
            string aCodeName, aAssetName, aVariant;
            //根据key判断是否为本地化音频
            if (AMProtocolUtil.TryResolveProtocol(key, out aCodeName, out aAssetName, out aVariant))
            {
                if (string.IsNullOrEmpty(aCodeName))
                {
                    aCodeName = CodeName;
                }

                // Lowercasing happens only here, before the manifest lookup, because the manifest
                // is searched with lowercase names.
                if (!string.IsNullOrEmpty(aCodeName))
                {
                    aCodeName = aCodeName.ToLower();
                }

                //获取目标AssetBundle的数据
                AudioManifestData aData = LazyEasyAccess<AudioManifestManagerV2>.Ins.Mainfest
                    .GetManifestByCodeName(aCodeName);
                if (aData != null)
                {
                    AudioAssetBundleData aInfo = aData.GetAssetBundleByName(aAssetName.ToLower());
                    if (aInfo != null)
                    {
                        return aInfo.IsLocalized;
                    }
                }
            }

            //判断属性，返回指定结果。
            return false;
        }
        
        private AudioClip GetAudioClipByAmProtocol(string key, string lang)
        {
            string aCodeName, aAssetName, aVariant;
            if (AMProtocolUtil.TryResolveProtocol(key, out aCodeName, out aAssetName, out aVariant))
            {
                if (string.IsNullOrEmpty(aCodeName))
                {
                    aCodeName = CodeName;
                }

                //AM2协议通用语言加载
                string aFilePath = LazyEasyAccess<AudioManifestManagerV2>.Ins.GetFilePath(aCodeName, aAssetName, aVariant, lang);
                // An empty path returns null without logging, whereas a path that ResourcesManager
                // cannot load logs an error and still returns null.
                if (string.IsNullOrEmpty(aFilePath))
                {
                    return null;
                }

                AudioClip aAudioClip = ResourcesManager.Load<AudioClip>(aFilePath);
                if (aAudioClip == null)
                {
                    Debug.LogError($"无法从ResourcesManager中加载正确的AudioClip,路径：{aFilePath}");
                }

                return aAudioClip;
            }
            else
            {
                Debug.LogError($"检测到不合法的key:{key}");
            }

            return null;
        }
    }
}
