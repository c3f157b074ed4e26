/*
 * Channel parsing is case-sensitive, so "gp" falls back to GP by default. Numeric strings also
 * parse, so "3" gives A029.
 */
using System;

namespace Talmenix.Uno
{
    public static class BasicEntryInternalExt
    {
        /// <summary>
        /// UnoCfg的[App] Channel项，没有或不认识时为GP
        /// </summary>
        public static BabyChannel Channel(this BasicEntry entry)
        {
            BabyChannel channel;
            return Enum.TryParse(UnoCfg.App.GetString("Channel"), out channel) ? channel : BabyChannel.GP;
        }

        public static string GetLanguage(this BasicEntry entry)
        {
            // The instance method wins over this extension, so the call does not recurse.
            return entry.GetLanguage();
        }

        public static bool IsArabicApp(this BasicEntry entry)
        {
            return entry.GetLanguage() == "ar";
        }
    }
}
