// Start set-up (issue 5): Program.Setup gives the language of the settings, the settings folders
// and the content registry.
using System;
using System.IO;
using NUnit.Framework;
using Smideo;
using Smideo.Helper;
using Smideo.Helpers;

namespace SmideoTests
{
    [TestFixture]
    public class StartupTests
    {
        [Test]
        public void SetupGivesDefaultLanguageFoldersAndRegistry()
        {
            // en-US is the stored language here because the language tests write en and US back in
            // their finally blocks.
            Assert.AreEqual("en-US", Globals.Language.LanguageCultureName + "-" + Globals.Language.LanguageSubcultureName);
            AppSettings s = Globals.AppSettings;
            // Setup must leave each of these settings folders in place; the folder path is the
            // failure message.
            foreach (string folder in new string[] { s.ProjectsPath, s.VideoPath, s.UserVideoLibraryPath, s.UserVideoYoutubePath,
                s.UserVideoScreencastsSmideoPath, s.UserPicturesLibraryPath, s.UserPicturesScreenshotsSmideoPath,
                s.UserAudioLibraryPath, s.UserAudioRecordingSmideoPath })
            {
                Assert.IsTrue(Directory.Exists(folder), folder);
            }
            Assert.IsNotNull(Globals.ContentRegistry);
        }

        /// <summary>
        /// The options window stores the language under "AppName.languageCulture/SubCulture"; the
        /// next start (here a fresh application domain) must come up in that language.
        /// </summary>
        [Test]
        public void StartUsesStoredLanguage()
        {
            string strKey = SmideoSettings.ProjectSettings.AppName + ".language";
            // Uses the same keys that the options window writes, so the restart reads them as it
            // would after a real choice.
            SmideoSettings.SettingsKeeper.SetEntry(strKey + "Culture", "de");
            SmideoSettings.SettingsKeeper.SetEntry(strKey + "SubCulture", "DE");
            // A new application domain has its own static fields, so Program.Setup can run there
            // again although it has already run in this domain.
            AppDomain domain = AppDomain.CreateDomain("restart", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack takes a static method, so no test object has to cross into the other
                // domain.
                domain.DoCallBack(StartAndNoteLanguage);
                Assert.AreEqual("de-DE", domain.GetData("language"));
            }
            finally
            {
                // Unloading and writing en/US back happen even when the assert fails, so later
                // tests still start in en-US.
                AppDomain.Unload(domain);
                SmideoSettings.SettingsKeeper.SetEntry(strKey + "Culture", "en");
                SmideoSettings.SettingsKeeper.SetEntry(strKey + "SubCulture", "US");
            }
        }

        private static void StartAndNoteLanguage()
        {
            Program.Setup();
            // Globals of the other domain cannot be read from here, so the language is passed back
            // as a domain data string, for example "de-DE".
            AppDomain.CurrentDomain.SetData("language", Globals.Language.LanguageCultureName + "-" + Globals.Language.LanguageSubcultureName);
        }
    }
}
