/*
 * Singleton front that forwards mask placement to the ControlMaskDiving component on the same
 * object.
 */
using UnityEngine;

/// <summary>
/// 引导遮罩的单例入口，遮罩由同一物体上的ControlMaskDiving控制
/// </summary>
[RequireComponent(typeof(ControlMaskDiving))]
public class UMaskControl : KSingleton<UMaskControl>
{
    public void MaskVector3Pos(Vector3 worldPos, float scale)
    {
        GetComponent<ControlMaskDiving>().MaskVector3Pos(worldPos, scale);
    }
}
