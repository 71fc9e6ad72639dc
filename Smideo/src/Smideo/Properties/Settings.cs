namespace Smideo.Properties
{
    /// <summary>
    /// The program's fixed settings values (name, version, year and build information), reached as
    /// Settings.Default or through SmideoSettings.ProjectSettings.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings m_Default = new Settings();

        public static Settings Default
        {
            get { return m_Default; }
        }

        public string AppName
        {
            get { return "Smideo"; }
        }

        /// <summary>
        /// Read as an invariant-culture float by C.Version.
        /// </summary>
        public string AppVersion
        {
            get { return "1.0"; }
        }

        public string Year
        {
            get { return "2010"; }
        }

        public string HudsonBuildID
        {
            get { return ""; }
        }

        public string HudsonBuildNumber
        {
            get { return "0"; }
        }

        public string HudsonSVNRevision
        {
            get { return "0"; }
        }
    }
}
