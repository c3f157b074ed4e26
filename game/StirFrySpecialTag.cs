using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// Stir fry special tag.
/// </summary>
public class StirFrySpecialTag : MonoBehaviour
{
    /// <summary>
    /// The tags.
    /// </summary>
    public string[] tags;
    /// <summary>
    /// Finds the many with tag.
    /// </summary>
    /// <returns>all StirFrySpecialTag's</returns>
    /// <param name="trans">transformObj</param>
    /// <param name="tag">target tag string</param>
    public static IEnumerable<StirFrySpecialTag> FindManyWithTag(Transform trans,string tag)
    {
        var tags = trans.GetComponentsInChildren<StirFrySpecialTag>();

        // Searches trans and its active children, and keeps those whose tags hold an exact match.
        return tags.Where(a => { return a.tags.Contains(tag); });
    }
}
