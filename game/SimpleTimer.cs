/// <summary>
/// 游戏代码使用的计时器名字：嵌套的SimpleTimerMode对应Talmenix.Uno.SimpleTimerMode
/// </summary>
public class SimpleTimer : Talmenix.Uno.SimpleTimer
{
    public enum SimpleTimerMode { Timeout }

    /// <summary>
    /// The cast is by numeric value, so Timeout, which is 0 here, becomes the base enum's 0.
    /// </summary>
    public SimpleTimer(SimpleTimerMode mode) : base((Talmenix.Uno.SimpleTimerMode)mode)
    {
    }
}
