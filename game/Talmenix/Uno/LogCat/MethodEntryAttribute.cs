/*
 * Attribute that tags a method with a display label, which can be set only through the
 * constructor.
 */
using System;

namespace Talmenix.Uno.LogCat
{
    /// <summary>
    /// 标记为调试控制台中的一个入口
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MethodEntryAttribute : Attribute
    {
        public MethodEntryAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; private set; }
    }
}
