/// <summary>
/// 菜的种类，名字即PlayerPrefs的key
/// </summary>
public enum VegType
{
    tianpin,
    zhongguocai,
    waiguocai
}
