// Stand-in of UnityEngine.Debug: one line each to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static bool isDebugBuild => true;

        static void Write(LogType type, string prefix, object message)
        {
            var text = message?.ToString() ?? "Null";
            Console.WriteLine(prefix + text);
        }

        public static void Log(object message) => Write(LogType.Log, "", message);
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Write(LogType.Warning, "[Warning] ", message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Write(LogType.Error, "[Error] ", message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogException(Exception exception) => Write(LogType.Exception, "[Exception] ", exception);
        public static void LogException(Exception exception, Object context) => LogException(exception);
    }
}
