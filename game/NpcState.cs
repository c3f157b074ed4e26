/// <summary>
/// 顾客的状态（NpcData按状态取音效）
/// </summary>
public enum NpcState
{
    走路,
    点菜,
    吃饭,
    开心,
    生气,
    付钱
}
