using System.Text.RegularExpressions;

namespace Talmenix.Uno
{
    /// <summary>
    /// 解析am://协议：am://codeName/assetName/variant 或 am://assetName/variant（此时codeName为null）
    /// </summary>
    public static class AMProtocolUtil
    {
        public static bool TryResolveProtocol(string key, out string codeName, out string assetName, out string variant)
        {
            // All three outputs stay null on every false return.
            codeName = assetName = variant = null;
            if (string.IsNullOrEmpty(key))
                return false;

            var m = Regex.Match(key, "^" + AudioAssetBundleUtil.AM2_PROTOCOL_MATCHING_PATTERN + "$");
            if (m.Success)
            {
                codeName = m.Groups[1].Value;
                assetName = m.Groups[2].Value;
                // An unmatched group yields an empty string, not null.
                variant = m.Groups[3].Value;
                return true;
            }

            m = Regex.Match(key, "^" + AudioAssetBundleUtil.AM_PROTOCOL_MATCHING_PATTERN + "$");
            if (!m.Success)
                return false;
            // On this fallback path codeName keeps the null set at the start.
            assetName = m.Groups[1].Value;
            variant = m.Groups[2].Value;
            return true;
        }
    }
}
