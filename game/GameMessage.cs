/*
 * Serializable, so Unity's inspector can edit and save these fields.
 */
using UnityEngine;

/// <summary>
/// 生成物体及其本地位置、角度
/// </summary>
[System.Serializable]
public class GameMessage
{
    public GameObject Obj;
    public Vector3 POS;
    public Vector3 Rotation;
}
