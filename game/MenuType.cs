/// <summary>
/// 菜单种类：甜品、中国菜、外国菜
/// </summary>
public enum MenuType
{
    tianpin,
    zhongguocai,
    waiguocai
}
