/// <summary>
/// 餐厅引导步骤，名字即PlayerPrefs的key
/// </summary>
public enum Guild
{
    FirstVeg,
    Over,
    Finsh,
    Recipe
}
