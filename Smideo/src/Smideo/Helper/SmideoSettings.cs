/*
 * Holds one shared Settings instance and one SettingsKeeper. The keeper is built once, at type
 * initialization, from the default manager type and that instance's AppName, and both are exposed
 * read-only; Live is a plain static flag.
 */
using Smideo.Properties;
using AbSettingsKeeper;

namespace Smideo.Helper
{
    static class SmideoSettings
    {
        private static readonly Managers.ManagerType ManagerType = default(Managers.ManagerType);
        private static readonly Settings PSettings = new Settings();
        private static readonly SettingsKeeper Sk = new SettingsKeeper(ManagerType, PSettings.AppName, true);

        public static bool Live { get; set; }

        internal static Settings ProjectSettings
        {
            get { return PSettings; }
        }

        internal static SettingsKeeper SettingsKeeper
        {
            get { return Sk; }
        }
    }
}
