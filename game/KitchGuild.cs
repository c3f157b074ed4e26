/// <summary>
/// 厨房引导步骤，名字即PlayerPrefs的key
/// </summary>
public enum KitchGuild
{
    Arrow
}
