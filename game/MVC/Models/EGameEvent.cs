namespace MVC.Models
{
    /// <summary>
    /// 游戏事件名（用 ToString() 作为 GNotify 的消息名）
    /// </summary>
    public class EGameEvent
    {
        public enum Cook
        {
            SpinOnCount,
        }
    }
}
