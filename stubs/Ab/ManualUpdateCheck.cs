// Stand-in for AbUpdater.ManualUpdateCheck of the maker's updater library: reads the published
// update information http://updates.example/updatedata/v2/<appName>/UpdateInfo.xml
// (<UpdateInfo><AppName/><Version/><SettingsVersion/><DownloadUrl/><Description/></UpdateInfo>)
// and compares it with the running program.
using System.Globalization;
using System.Xml;
using AbCommons.Enums;
using AbCommons.Internet;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbUpdater
{
    public class ManualUpdateCheck
    {
        public const string UpdateInfoUrlFormat = "http://updates.example/updatedata/v2/{0}/UpdateInfo.xml";

        private readonly SettingsKeeper m_Settings;
        private bool m_Downloaded;

        /// <param name="license">Not used: every licence gets the same update information.</param>
        /// <param name="language">Not used: the texts are shown by GUI.GuiBasedUpdateCheck.</param>
        public ManualUpdateCheck(string appName, float currentVersion, LicenseTypeEnum license, LanguageInfo language, SettingsKeeper settings)
        {
            AppName = appName;
            CurrentVersion = currentVersion;
            m_Settings = settings;
        }

        internal string AppName { get; private set; }
        internal float CurrentVersion { get; private set; }
        internal float Version { get; private set; }
        internal int SettingsVersion { get; private set; }
        internal string DownloadUrl { get; private set; }
        internal string Description { get; private set; }

        /// <summary>
        /// Settings key of the settings version the user already has.
        /// </summary>
        internal string SettingsVersionKey
        {
            get { return AppName + ".settingsVersion"; }
        }

        /// <summary>
        /// Downloads and reads the update information; throws when it cannot be had.
        /// </summary>
        public void DownloadUpdateInfo()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(InternetTools.DownloadURL(string.Format(UpdateInfoUrlFormat, AppName)));
            XmlElement root = doc.DocumentElement;
            Version = float.Parse(root["Version"].InnerText.Trim(), CultureInfo.InvariantCulture);
            SettingsVersion = int.Parse(root["SettingsVersion"].InnerText.Trim(), CultureInfo.InvariantCulture);
            DownloadUrl = root["DownloadUrl"].InnerText.Trim();
            Description = root["Description"].InnerText.Trim();
            m_Downloaded = true;
        }

        /// <summary>
        /// True when the published program version is newer than the running one.
        /// </summary>
        public bool HasMajorUpdate()
        {
            return m_Downloaded && Version > CurrentVersion;
        }

        /// <summary>
        /// True when the published settings version is newer than the one stored in the settings.
        /// </summary>
        public bool HasSettingsUpdate()
        {
            return m_Downloaded && SettingsVersion > StoredSettingsVersion();
        }

        /// <summary>
        /// Records that the user has the published settings version now.
        /// </summary>
        internal void AcceptSettingsVersion()
        {
            m_Settings.SetEntry(SettingsVersionKey, SettingsVersion.ToString(CultureInfo.InvariantCulture));
        }

        private int StoredSettingsVersion()
        {
            int stored;
            return int.TryParse(m_Settings.GetValue(SettingsVersionKey, "0"), NumberStyles.Integer, CultureInfo.InvariantCulture, out stored) ? stored : 0;
        }
    }
}
