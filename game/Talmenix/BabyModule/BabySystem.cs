/*
 * Static queries about screen orientation, distribution channel and language. Channel and language
 * come from the lazily created BasicEntry and from the UnoCfg App section.
 */
using Talmenix.Uno;
using UnityEngine;

namespace Talmenix.BabyModule
{
    public static class BabySystem
    {
        /// <summary>
        /// 竖屏
        /// </summary>
        public static bool IsPortrait
        {
            // A square screen counts as landscape.
            get { return Screen.height > Screen.width; }
        }

        public static bool IsInternationalChannel()
        {
            // True only for the GP and TalmenixPlayAndroid channels.
            return LazyEasyAccess<BasicEntry>.Ins.IsChannelInternational();
        }

        /// <summary>
        /// UnoCfg中渠道为A004（海外版）
        /// </summary>
        public static bool IsA004Internation()
        {
            return UnoCfg.App.GetString("Channel") == "A004";
        }

        public static string GetLanguage()
        {
            return LazyEasyAccess<BasicEntry>.Ins.GetLanguage();
        }
    }
}
