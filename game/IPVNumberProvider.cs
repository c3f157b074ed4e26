/// <summary>
/// ParentVerifier的数字提供者：0-9对应的显示资源
/// </summary>
public interface IPVNumberProvider
{
    UnityEngine.Object GetNum(int val);
}
