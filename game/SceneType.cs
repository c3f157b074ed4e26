/// <summary>
/// 场景名
/// </summary>
public enum SceneType
{
    餐厅,
    厨房
}
