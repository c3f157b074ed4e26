/*
 * Reads and writes string settings through PlayerPrefs. GetString returns the default only when
 * the key is absent, and every SetValue writes to disk at once.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 保存在PlayerPrefs中的应用设置
    /// </summary>
    public class AppSettingsPersistantProvider : IAppSettingsProvider
    {
        public string GetString(string key, string defaultValue)
        {
            return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultValue;
        }

        public void SetValue(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }
    }
}
