/*
 * Sets Mute on every channel in AudioMaster.Channels in one pass.
 */
using System;
using Talmenix.Uno;

namespace Talmenix.Product
{
    public static class BBAudio
    {
        /// <summary>
        /// 静音或恢复所有声道。immediately只为兼容旧调用保留，总是立即生效。
        /// </summary>
        [Obsolete]
        public static void SetMuteAll(bool mute, bool immediately)
        {
            foreach (var channel in AudioMaster.Channels)
                channel.Mute = mute;
        }
    }
}
