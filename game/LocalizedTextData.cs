/*
 * Finds a key's text by a linear search over the parallel keys and texts arrays, and the indexer
 * builds its display text on RawText.
 */
using System;
using UnityEngine;

/// <summary>
/// 一种语言的文本表：keys[i]对应texts[i]
/// </summary>
public class LocalizedTextData : ScriptableObject
{
    [SerializeField]
    private string[] keys = new string[0];
    [SerializeField]
    private string[] texts = new string[0];

    /// <summary>
    /// 显示用文本：转义的"\n"换成换行，没有该项时显示key
    /// </summary>
    public string this[string key]
    {
        get
        {
            string text = RawText(key);
            return text == null ? key : text.Replace("\\n", "\n");
        }
    }

    /// <summary>
    /// 表中原样的文本，没有该项时为null
    /// </summary>
    public string RawText(string key)
    {
        int i = Array.IndexOf(keys, key);
        // A key whose index lies past the end of texts counts as missing. For example, a key at
        // index 2 with only 2 texts gives null.
        return i >= 0 && i < texts.Length ? texts[i] : null;
    }
}
