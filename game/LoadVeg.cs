/// <summary>
/// 名字即保存要做的菜的PlayerPrefs key
/// </summary>
public enum LoadVeg
{
    VegName
}
