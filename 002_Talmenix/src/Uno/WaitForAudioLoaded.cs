using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 在协程中等待异步加载的音频得到Source（或被释放）
    /// </summary>
    public class WaitForAudioLoaded : CustomYieldInstruction
    {
        private AudioData _data;

        public WaitForAudioLoaded(AudioData data)
        {
            _data = data;
        }

        public override bool keepWaiting
        {
            get { return _data.Source == null && !_data.IsEmpty; }
        }
    }
}
