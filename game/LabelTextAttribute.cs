using System;

/// <summary>
/// Inspector label of a field; nothing reads it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class LabelTextAttribute : Attribute
{
    public LabelTextAttribute(string text)
    {
    }
}
