/// <summary>
/// 顾客配置中依次经过的状态
/// </summary>
public enum NpcStateList
{
    进场,
    点菜,
    吃饭,
    付钱,
    离场
}
