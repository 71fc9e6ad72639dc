using System;
using System.Globalization;
using System.IO;
using Smideo.Helper;
using Smideo.Helpers;

namespace Smideo
{
    /// <summary>
    /// Short names for the application-wide objects: language, translations, settings, version,
    /// log.
    /// </summary>
    static class C
    {
        private static readonly object m_LogLock = new object();

        /// <summary>
        /// All translations, loaded from the Languages folder beside the program.
        /// </summary>
        public static readonly AbFlexTrans.AbFlexTrans Aft;

        /// <summary>
        /// Loads the languages and, when no language is chosen yet, takes the one stored in the
        /// settings (English, en-US, by default).
        /// </summary>
        static C()
        {
            Aft = new AbFlexTrans.AbFlexTrans(Path.Combine(AppPaths.GetAppDirectory(), "Languages"));
            if (Globals.Language == null)
            {
                string strCulture = Sk.GetValue(S.AppName + ".languageCulture", "en");
                string strSubCulture = Sk.GetValue(S.AppName + ".languageSubCulture", "US");
                Globals.Language = Aft.GetLanguage(strCulture, strSubCulture);
            }
            if (string.IsNullOrEmpty(Globals.Affiliate))
            {
                Globals.Affiliate = "direct";
            }
        }

        /// <summary>
        /// The current language; the same object as Globals.Language.
        /// </summary>
        public static AbFlexTrans.LanguageInfo L
        {
            get { return Globals.Language; }
        }

        /// <summary>
        /// Same object as Aft.
        /// </summary>
        public static AbFlexTrans.AbFlexTrans aft
        {
            get { return Aft; }
        }

        public static AbSettingsKeeper.SettingsKeeper Sk
        {
            get { return SmideoSettings.SettingsKeeper; }
        }

        public static Properties.Settings S
        {
            get { return SmideoSettings.ProjectSettings; }
        }

        public static float Version
        {
            get { return float.Parse(S.AppVersion, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Same value as Globals.Affiliate.
        /// </summary>
        public static string Affiliate
        {
            get { return Globals.Affiliate; }
        }

        /// <summary>
        /// Writes the exception to standard error and appends it to the log file in the
        /// program's folder under the user's application data.
        /// </summary>
        public static void log(Exception ex)
        {
            string strEntry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + ex + Environment.NewLine;
            Console.Error.Write(strEntry);
            lock (m_LogLock)
            {
                try
                {
                    string strFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), S.AppName);
                    Directory.CreateDirectory(strFolder);
                    File.AppendAllText(Path.Combine(strFolder, S.AppName + ".log"), strEntry);
                }
                catch (Exception)
                {
                    // A log that cannot be written must not end the caller's error handling.
                }
            }
        }

        /// <summary>
        /// Throws FileNotFoundException for the first file the program needs beside it that is
        /// missing.
        /// </summary>
        public static void CheckIfAllFilesAreThere()
        {
            string[] files = new string[]
                {
                    "vg.exe",
                    "black.jpg",
                    Path.Combine("Languages", "en-US.xml"),
                    Path.Combine("CCFinder", "CreativeCommonsFinder.exe"),
                    "AbFlexTransEditor.exe",
                    "Interop.GrabberLib.dll",
                    "YouTube.dll"
                };
            string strAppDir = AppPaths.GetAppDirectory();
            foreach (string file in files)
            {
                string strPath = Path.Combine(strAppDir, file);
                if (!File.Exists(strPath))
                {
                    throw new FileNotFoundException("A file the program needs is missing: " + strPath, strPath);
                }
            }
        }
    }
}
