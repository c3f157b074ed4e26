/// <summary>
/// 菜谱种类
/// </summary>
public static class IDCreator
{
    public enum RecipeType
    {
        waiGuo,
        zhongGuo,
        xiCan
    }
}
