/// <summary>
/// 读取与保存数据
/// </summary>
public interface IData
{
}
