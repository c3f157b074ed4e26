/*
 * Joins path segments with '/' after turning backslashes into slashes.
 */
using System.Text;

namespace Talmenix.Uno
{
    public static class PathUtil
    {
        /// <summary>
        /// 用'/'拼接路径，去掉多余的分隔符；第一段保留开头的'/'（绝对路径）
        /// </summary>
        public static string Build(string first, params string[] rest)
        {
            var sb = new StringBuilder((first ?? "").Replace('\\', '/').TrimEnd('/'));
            foreach (var part in rest)
            {
                // Inner segments lose the slashes at both ends and empty ones are skipped, so
                // Build("/a/", "\\b\\", "", "c/") gives "/a/b/c".
                var p = (part ?? "").Replace('\\', '/').Trim('/');
                if (p.Length == 0)
                    continue;
                // An empty or null first segment adds no leading '/', so Build(null, "x") gives
                // "x".
                if (sb.Length > 0)
                    sb.Append('/');
                sb.Append(p);
            }
            return sb.ToString();
        }
    }
}
