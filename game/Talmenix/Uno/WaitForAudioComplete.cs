namespace Talmenix.Uno
{
    /// <summary>
    /// 协程中等待音频播放结束的类型；这里只有XLua桥接的签名用到它的名字
    /// </summary>
    public class WaitForAudioComplete
    {
    }
}
