/// <summary>
/// 动物种类，顺序即动物下标
/// </summary>
public enum AnimalsType
{
    昌,
    冯,
    奇奇,
    强,
    小朋友
}
