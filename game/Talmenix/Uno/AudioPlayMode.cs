namespace Talmenix.Uno
{
    /// <summary>
    /// 声道的播放模式（规则见AudioChannel.IsAbleToPlay）
    /// </summary>
    public enum AudioPlayMode
    {
        /// <summary>当前音频结束后才能播放</summary>
        StopSame,
        /// <summary>与当前音频Key相同时忽略，否则替换</summary>
        IgnoreFromSameKey,
        /// <summary>优先级更高（数值更小）时替换</summary>
        Priority,
        /// <summary>总是替换当前音频</summary>
        Interrupt,
        /// <summary>与其他音频同时播放</summary>
        Multiple,
        /// <summary>同时播放，声道中已有相同Key时忽略</summary>
        MultipleIgnoreSameKey
    }
}
