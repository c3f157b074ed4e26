/*
 * A lazily accessed singleton that reports the platform, the build type and a short language code
 * taken from Application.systemLanguage. The same code serves as the audio localisation key
 * through the explicit IAudioLocalizedKey implementation, so changing a returned code also changes
 * which audio folder is used.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 应用的基本信息：平台和语言。语言也是多语言音频的目录名（AudioMaster.LocalizedKey）。
    /// </summary>
    public class BasicEntry : LazyEasyAccess<BasicEntry>, IAudioLocalizedKey
    {
        /// <summary>
        /// 系统语言的代码：zh、ar、th、in、vi、ja，其他为en
        /// </summary>
        public string GetLanguage()
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.ChineseTraditional:
                    return "zh";
                case SystemLanguage.Arabic:
                    return "ar";
                case SystemLanguage.Thai:
                    return "th";
                case SystemLanguage.Indonesian:
                    // Indonesian maps to "in", not "id".
                    return "in";
                case SystemLanguage.Vietnamese:
                    return "vi";
                case SystemLanguage.Japanese:
                    return "ja";
                // Every unlisted language, such as Korean or Portuguese, falls back to "en".
                default:
                    return "en";
            }
        }

        public bool IsAndroidPlatform()
        {
            return Application.platform == RuntimePlatform.Android;
        }

        public bool IsIOSPlatform()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public bool IsDebugBuild()
        {
            // Debug.isDebugBuild is also true in the editor.
            return Debug.isDebugBuild;
        }

        string IAudioLocalizedKey.GetKey()
        {
            return GetLanguage();
        }
    }
}
