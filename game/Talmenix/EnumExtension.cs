/*
 * Enum helpers: GetDescription returns the text of a member's DescriptionAttribute and falls back
 * to ToString, and GetLength counts the names the enum type declares.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace Talmenix
{
    public static class EnumExtension
    {
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            // GetName returns null when the value matches no named member, such as a combined
            // flags value or a cast int, and then ToString is returned.
            string name = Enum.GetName(type, value);
            if (name != null)
            {
                FieldInfo field = type.GetField(name);
                if (field != null)
                {
                    DescriptionAttribute attr = Attribute.GetCustomAttribute(field,
                             typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attr != null)
                    {
                        return attr.Description;
                    }
                }
            }
            return value.ToString();
        }

        public static int GetLength(this Enum value)
        {
            return Enum.GetNames(value.GetType()).Length;
        }
    }
}
