#pragma warning disable 612
using Talmenix.Product;
using UnityEngine;

namespace Talmenix.BabyModule
{
    public static class AudioHelper
    {
        /// <summary>
        /// 暂停（或恢复）所有声音：所有AudioSource（包括未激活的）音量置0（或1），并静音BBAudio各声道
        /// </summary>
        public static void PauseAll(bool pause, bool immediately)
        {
            foreach (var source in Resources.FindObjectsOfTypeAll(typeof(AudioSource)))
                ((AudioSource)source).volume = pause ? 0 : 1;
            BBAudio.SetMuteAll(pause, immediately);
        }
    }
}
