/*
 * Modes a SimpleTimer can be created with; only Timeout exists.
 */
namespace Talmenix.Uno
{
    public enum SimpleTimerMode
    {
        /// <summary>计时结束后停止</summary>
        Timeout
    }
}
