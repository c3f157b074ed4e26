/*
 * Supplies the sprite at the given index of an inspector-assigned array, so a digit's value is its
 * index.
 */
using UnityEngine;

/// <summary>
/// Description:数字提供类（图片方式)
/// </summary>
public class PVSpriteNumberProvider : MonoBehaviour, IPVNumberProvider
{
    [SerializeField]
    private Sprite[] sprites;
    public Object GetNum(int val)
    {
        return sprites[val];
    }
}
