// Stand-in of UnityEngine.Debug: one line each to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Always true in this stub; Unity gives false in release player builds.
        /// </summary>
        public static bool isDebugBuild => true;

        static void Write(string prefix, object message)
        {
            var text = message?.ToString() ?? "Null";
            Console.WriteLine(prefix + text);
        }

        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("[Warning] ", message);
        public static void LogError(object message) => Write("[Error] ", message);
        public static void LogException(Exception exception) => Write("[Exception] ", exception);
    }
}
