/// <summary>
/// 按食物名匹配
/// </summary>
public interface IMatch
{
    bool MatchMessage(string name);
    bool MatchsWithoutAction(string name);
}
