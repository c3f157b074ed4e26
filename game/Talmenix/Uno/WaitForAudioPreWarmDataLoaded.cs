/*
 * A coroutine yield instruction that keeps waiting while the given AudioPreWarmData reports
 * IsLoading, and resumes once SetData has cleared it.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    public class WaitForAudioPreWarmDataLoaded : CustomYieldInstruction
    {
        //声明
        private AudioPreWarmData _data;
        //声明访问器
        public override bool keepWaiting
        {
            get { return _data.IsLoading; }
        }
        //构造方法
        public WaitForAudioPreWarmDataLoaded(AudioPreWarmData data)
        {
            _data = data;
        }
    }
}
