/*
 * Exposes one shared PlayerPrefs-backed settings provider, created with the class.
 */
namespace Talmenix.Uno
{
    public static class AppSettings
    {
        private static readonly IAppSettingsProvider _current = new AppSettingsPersistantProvider();

        public static IAppSettingsProvider Current
        {
            get { return _current; }
        }
    }
}
