using UnityEngine;

/// <summary>
/// 键值配置
/// </summary>
public class KeyValueConfigure : ScriptableObject
{
}
