namespace Talmenix.Uno
{
    /// <summary>
    /// 播放参数
    /// </summary>
    public struct AudioPlayOptions
    {
        public string Key { get; set; }

        public bool Loop { get; set; }

        public AudioPlayMode PlayMode { get; set; }

        /// <summary>
        /// 优先级 越小优先级越高
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 大于0时延迟播放（秒）
        /// </summary>
        public float Delay { get; set; }

        public AudioSpatialSettings SpatialSettings { get; set; }
    }
}
