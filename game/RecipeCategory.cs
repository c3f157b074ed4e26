/// <summary>
/// 菜谱页的种类：甜品、中国菜、外国菜
/// </summary>
public enum RecipeCategory
{
    tianpin,
    zhongguocai,
    waiguocai
}
