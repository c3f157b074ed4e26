namespace Talmenix.Uno
{
    /// <summary>
    /// 协程中等待异步加载的音频得到Source的类型；这里只有XLua桥接的签名用到它的名字
    /// </summary>
    public class WaitForAudioLoaded
    {
    }
}
