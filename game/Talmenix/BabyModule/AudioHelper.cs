/*
 * Forwards pause requests to the global AudioHelper under this module's namespace; the immediately
 * argument is never read.
 */
namespace Talmenix.BabyModule
{
    public static class AudioHelper
    {
        /// <summary>
        /// 暂停（或恢复）所有声音：所有AudioSource（包括未激活的）音量置0（或1），并静音BBAudio各声道
        /// </summary>
        public static void PauseAll(bool pause, bool immediately)
        {
            if (pause)
                global::AudioHelper.PauseAll();
            else
                global::AudioHelper.UnPauseAll();
        }
    }
}
