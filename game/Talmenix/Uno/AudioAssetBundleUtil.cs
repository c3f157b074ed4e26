using System;
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// AssetBundle的基本配置与常量定义
    /// </summary>
    public class AudioAssetBundleUtil
    {
        /// <summary>
        /// audiomanef.bin文件名称
        /// </summary>
        public const string AUDIO_MANIFEST_FILE_NAME = "audiomanifest.bin";

        public const string ASSET_BUNDLE_EXTENSIONS = ".uab";

        /// <summary>
        /// am://(.+?)/(.+) 用于匹配通过AssetBundleManager可以加载的音频资源的协议。
        /// </summary>
        public const string AM_PROTOCOL_MATCHING_PATTERN = @"am://(.+?)/(.+)";

        /// <summary>
        /// am://(.+?)/(.+?)/(.+) 新版用于AssetBundle加载语言适配的协议。
        /// </summary>
        public const string AM2_PROTOCOL_MATCHING_PATTERN = @"am://(.+?)/(.+?)/(.+)";

        /// <summary>
        /// 从配置表中获取的默认根路径
        /// </summary>
        public static String DEFAULT_ROOT
        {
            get
            {
                // The config value is read on every access; null or empty falls back to app/audio.
                string aRoot = UnoCfg.App.GetString("am_assetbundle_path");
                if (string.IsNullOrEmpty(aRoot))
                {
                    aRoot = "app/audio";
                }

                return aRoot;
            }
        }

        /// <summary>
        /// 加载的AssetBundle时候Uri的基础路径,注意不是AssetBundle加载的基础路径
        /// </summary>
        public static string ABPathForAssetBundle
        {
            get
            {
                //Android下Application.streamingAssetsPath得到的值格式是这样的：
                //      /data/app/com.Talmenix.Alligator-2.apk!/assets
                //但是WWW加载的时候需要这样的格式
                //      jar:file:///data/app/com.Talmenix.Alligator-2.apk!/assets/
                //因此Android下替换URI格式以适配WWW
                //      ~ -> /data/app/com.Talmenix.Alligator-2.apk!assets
                //   用于将 '~' 替换为正确的基础URI路径
                if (!Application.isEditor && LazyEasyAccess<BasicEntry>.Ins.IsAndroidPlatform())
                {
                    return Application.dataPath + @"!assets";
                }
                else
                {
                    return Application.streamingAssetsPath;
                }
            }
        }

        public static string GetABPath(String baseUrl, String relativePath)
        {
            // Only a null or empty base throws, so a base that is just "~" still expands to the
            // bare base path.
            if (string.IsNullOrEmpty(baseUrl))
            {
                throw new ArgumentNullException("baseUrl");
            }

            // Example: "~/audio" becomes PathUtil.Build(ABPathForAssetBundle, "/audio"). Any other
            // base is used as given.
            if (baseUrl.StartsWith("~"))
            {
                baseUrl = PathUtil.Build(ABPathForAssetBundle, baseUrl.Substring(1));
            }

            // Any platform where IsIOSPlatform is false gets the android folder, so ["~/x",
            // "a.uab"] ends as base, platform folder and "a.uab" joined in that order.
            string aFlatForm = LazyEasyAccess<BasicEntry>.Ins.IsIOSPlatform() ? "ios" : "android";
            return PathUtil.Build(baseUrl, aFlatForm, relativePath);
        }
    }
}
