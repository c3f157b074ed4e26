/// <summary>
/// 菜谱上的按钮
/// </summary>
public enum BTN
{
    close
}
