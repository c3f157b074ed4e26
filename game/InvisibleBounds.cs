using UnityEngine;

/// <summary>
/// 炒锅内可拖动区域的边界：right.x 为最小 x，left.x 为最大 x；up.z 为最小 z，dowm.z 为最大 z
/// </summary>
public class InvisibleBounds : MonoBehaviour
{
    public Transform left;
    public Transform right;
    public Transform up;
    public Transform dowm;
}
