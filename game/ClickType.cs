/// <summary>
/// 打开菜谱的方式：直接点书，或点菜品跳到它那一页
/// </summary>
public enum ClickType
{
    direct,
    notDirect
}
