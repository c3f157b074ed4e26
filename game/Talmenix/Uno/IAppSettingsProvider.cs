/*
 * String settings stored by key; each read supplies a fallback value.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 应用设置的读写
    /// </summary>
    public interface IAppSettingsProvider
    {
        string GetString(string key, string defaultValue);

        void SetValue(string key, string value);
    }
}
