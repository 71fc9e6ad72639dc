// Settings (issue 7): a value set through the settings window is stored where a new settings
// keeper reads it.
using System.Windows.Forms;
using AbSettingsKeeper;
using NUnit.Framework;
using Smideo;
using Smideo.Forms;
using Smideo.Helper;
using Smideo.Helpers;

namespace SmideoTests
{
    [TestFixture]
    public class SettingsTests
    {
        [Test]
        public void LanguageChosenInOptionsIsStored()
        {
            // Keeps the current language so the finally block can put it back; Globals.Language is
            // shared with every later test in the process.
            AbFlexTrans.LanguageInfo before = Globals.Language;
            string strKey = SmideoSettings.ProjectSettings.AppName + ".language";
            try
            {
                using (FormOptions form = new FormOptions())
                {
                    form.Show();
                    ComboBox combo = (ComboBox)TestTools.Field(form, "comboBoxLanguages");
                    // FindIndex gives -1 when no "de" language exists; setting SelectedIndex to -1
                    // only clears the selection, so the asserts below would then fail.
                    int nGerman = C.Aft.AllLanguages.FindIndex(l => l.LanguageCultureName == "de");
                    combo.SelectedIndex = nGerman;
                    form.Close();
                }
                // A fresh keeper reads what was written, so these asserts show the language was
                // stored and not only held in memory.
                SettingsKeeper keeper = new SettingsKeeper(Managers.ManagerType.XmlFile, SmideoSettings.ProjectSettings.AppName, true);
                Assert.AreEqual("de", keeper.GetValue(strKey + "Culture", ""));
                // Only the culture "de" was picked, yet the subculture "DE" is expected to be
                // stored with it.
                Assert.AreEqual("DE", keeper.GetValue(strKey + "SubCulture", ""));
                Assert.AreEqual("de", Globals.Language.LanguageCultureName);
            }
            finally
            {
                // Restores en-US even after a failed assert, since the start tests expect that
                // language.
                Globals.Language = before;
                SmideoSettings.SettingsKeeper.SetEntry(strKey + "Culture", "en");
                SmideoSettings.SettingsKeeper.SetEntry(strKey + "SubCulture", "US");
            }
        }
    }
}
