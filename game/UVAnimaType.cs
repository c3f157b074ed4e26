/// <summary>
/// 转场动画：In遮住屏幕，Out揭开
/// </summary>
public enum UVAnimaType
{
    In,
    Out
}
