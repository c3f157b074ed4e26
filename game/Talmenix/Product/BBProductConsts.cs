/*
 * Declares compile-time constants, two ordering values and a set of string keys; because they are
 * const, referencing assemblies embed the values when compiled and must be rebuilt to see changes.
 */
namespace Talmenix.Product
{
    public static class BBProductConsts
    {
        /// <summary>
        /// Typed as short, so any new value must stay within -32768 to 32767.
        /// </summary>
        public const short SCRIPT_EXECUTION_ORDER = -9999;
        public const int AFTER_INIT_SEQUENCE_ORDER = -999999; 
        /// <summary>
        /// Editing a key's text changes the exact string every caller uses.
        /// </summary>
        public const string KEY_PARENT_CENTER = "enable_parent_center";
        public const string KEY_MV_BUTTON = "enable_mv_button";
        public const string KEY_YOUTUBE_BUTTON = "enable_youtube_button";
        public const string KEY_BUS_BOX = "enable_bus_box";
        public const string KEY_LEARNING_SYSTEM = "enable_learning_system";
        public const string KEY_WELCOME_RECOMMEND = "enable_welcome_recommend";
        public const string KEY_FORCE_DISABLE_OPENING_AD = "force_disable_opening_ad";
        public const string KEY_NO_TALMENIX = "no_talmenix";
    }
}
