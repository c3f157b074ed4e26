/*
 * Keeps a static list of mentioned vegetable names with add, query, remove and clear operations.
 */
using System.Collections.Generic;

public class MentionList
{
    public static List<string> mentionList;

    public MentionList()
    {
        // The list is static, so each new instance replaces the list shared by all instances.
        mentionList = new List<string>();
    }
    public void AddVeg(string[] str)
    {
        if (str == null) return;
        // Null entries are skipped and duplicates are kept.
        foreach (var item in str)
        {
            if (item != null)
            {
                mentionList.Add(item);
            }
        }
    }

    public bool IsContain(string Veg)
    {
        if (mentionList.Contains(Veg))
        {
            return true;
        }
        return false;
    }
    public void RemoveVeg(string[] str)
    {
        if (str == null) return;
        foreach (var item in str)
        {
            if (IsContain(item))
            {
                // Removes only the first occurrence of each entry.
                mentionList.Remove(item);
            }
        }
    }

    public void Clear()
    {
        mentionList.Clear();
    }
}
