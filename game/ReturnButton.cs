using UnityEngine;

/// <summary>
/// 返回按钮
/// </summary>
public class ReturnButton : MonoBehaviour
{
}
