/// <summary>
/// 菜谱按钮所在的页
/// </summary>
public enum BookPage
{
    第一页,
    第二页
}
