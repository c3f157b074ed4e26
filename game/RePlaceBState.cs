/// <summary>
/// 菜谱按钮的翻页状态，值即页下标
/// </summary>
public enum RePlaceBState
{
    Left,
    Right
}
