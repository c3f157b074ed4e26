/*
 * Keeps a name-to-callback table of debug functions; adding under a name already present replaces
 * the earlier callback.
 */
using System.Collections.Generic;

namespace Talmenix.Uno.LogCat
{
    /// <summary>
    /// 调试控制台：按名称登记可调用的功能
    /// </summary>
    public static class LogCat
    {
        private static readonly Dictionary<string, LogFuncListener> _functions = new Dictionary<string, LogFuncListener>();

        public static void AddFunction(string name, LogFuncListener func)
        {
            _functions[name] = func;
        }
    }
}
