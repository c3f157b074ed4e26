/*
 * International means the channel parsed from UnoCfg is GP or TalmenixPlayAndroid, including the
 * GP default for a missing setting.
 */
namespace Talmenix.Uno
{
    public static class BasicEntryChannelExt
    {
        /// <summary>
        /// 海外渠道（Google Play）
        /// </summary>
        public static bool IsChannelInternational(this BasicEntry entry)
        {
            var channel = entry.Channel();
            return channel == BabyChannel.GP || channel == BabyChannel.TalmenixPlayAndroid;
        }
    }
}
