/*
 * Pairs a name with the effect GameObject it stands for.
 */
using UnityEngine;

/// <summary>
/// 按名字播放的特效
/// </summary>
[System.Serializable]
public class Effects
{
    public string name;
    public GameObject effectGameObject;
}
