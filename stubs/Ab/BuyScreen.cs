// Stand-in for AbLiteRegistration.BuyScreen of the maker's registration library: the purchase
// screen. It always answers "not paid": it only explains the free version's limits and closes;
// there is no key entry and nothing here unlocks anything.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbLiteRegistration
{
    public class BuyScreen : Form
    {
        public BuyScreen()
        {
            LanguageInfo language = UserLanguage();

            Text = language.GetEntry("BuyScreen.Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 160);
            Padding = new Padding(10);

            Label info = new Label();
            info.Dock = DockStyle.Fill;
            info.Text = language.GetEntry("BuyScreen.FreeVersionLimits");

            Button close = new Button();
            close.Text = language.GetEntry("BuyScreen.Close");
            close.DialogResult = DialogResult.Cancel;
            close.SetBounds(ClientSize.Width - 110, 8, 90, 26);
            AcceptButton = close;
            CancelButton = close;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 42;
            buttons.Controls.Add(close);

            Controls.Add(info);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The language the user chose in the program: the program keeps it in its settings as
        /// "&lt;appName&gt;.languageCulture" and ".languageSubCulture", appName being the exe's name.
        /// The language files are in Languages beside the exe.
        /// </summary>
        private static LanguageInfo UserLanguage()
        {
            string appName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            SettingsKeeper settings = new SettingsKeeper(default(Managers.ManagerType), appName, true);
            AbFlexTrans.AbFlexTrans languages = new AbFlexTrans.AbFlexTrans(Path.Combine(Application.StartupPath, "Languages"));
            return languages.GetLanguage(
                settings.GetValue(appName + ".languageCulture", AbFlexTrans.AbFlexTrans.DefaultCulture),
                settings.GetValue(appName + ".languageSubCulture", AbFlexTrans.AbFlexTrans.DefaultSubculture));
        }
    }
}
