/*
 * A plain holder for two references set in the Inspector; it has no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// 炒蛋步骤的根节点：油的颜色和炒好的蛋块的父节点
/// </summary>
public class StirFryEggControl : MonoBehaviour
{
    public OilColor oilColor;
    public Transform foodParent;
}
