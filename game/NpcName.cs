/// <summary>
/// 顾客名字，顺序即动物下标
/// </summary>
public enum NpcName
{
    昌,
    冯,
    奇奇,
    强,
    小朋友
}
