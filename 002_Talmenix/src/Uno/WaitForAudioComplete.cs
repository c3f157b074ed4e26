using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 在协程中等待音频播放结束并被释放
    /// </summary>
    public class WaitForAudioComplete : CustomYieldInstruction
    {
        private AudioData _data;

        public WaitForAudioComplete(AudioData data)
        {
            _data = data;
        }

        public override bool keepWaiting
        {
            get { return !_data.IsEmpty; }
        }
    }
}
