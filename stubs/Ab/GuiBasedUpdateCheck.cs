// Stand-in for AbUpdater.GUI.GuiBasedUpdateCheck of the maker's updater library: a small window
// telling what is newer (version, description, download link), texts from the language file.
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using AbCommons.Internet;
using AbFlexTrans;

namespace AbUpdater.GUI
{
    /// <summary>
    /// Builds a fixed dialog from a ManualUpdateCheck: lines naming the newer program version
    /// (invariant culture, "0.0##") and the newer settings version appear only when the check
    /// reports one, then the description and a download prompt with a link to DownloadUrl. A failed
    /// link open shows the error message, and closing accepts any offered settings version.
    /// </summary>
    public class GuiBasedUpdateCheck : Form
    {
        private readonly ManualUpdateCheck m_Check;

        public GuiBasedUpdateCheck(ManualUpdateCheck check, LanguageInfo language)
        {
            m_Check = check;

            Text = language.GetEntry("UpdateCheck.Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 200);
            Padding = new Padding(10);

            StringBuilder info = new StringBuilder();
            if (check.HasMajorUpdate())
            {
                info.AppendLine(string.Format(language.GetEntry("UpdateCheck.NewVersion"),
                    check.Version.ToString("0.0##", CultureInfo.InvariantCulture), check.CurrentVersion.ToString("0.0##", CultureInfo.InvariantCulture)));
            }
            if (check.HasSettingsUpdate())
            {
                info.AppendLine(string.Format(language.GetEntry("UpdateCheck.NewSettings"), check.SettingsVersion));
            }
            info.AppendLine();
            info.AppendLine(check.Description);
            info.AppendLine();
            info.Append(language.GetEntry("UpdateCheck.Download"));

            Label infoLabel = new Label();
            infoLabel.Dock = DockStyle.Fill;
            infoLabel.Text = info.ToString();

            LinkLabel link = new LinkLabel();
            link.Dock = DockStyle.Bottom;
            link.Height = 24;
            link.Text = check.DownloadUrl;
            link.LinkClicked += link_LinkClicked;

            Controls.Add(infoLabel);
            Controls.Add(link);
            Controls.Add(CloseButtonPanel(language.GetEntry("UpdateCheck.Close")));
        }

        private Panel CloseButtonPanel(string text)
        {
            Button close = new Button();
            close.Text = text;
            close.DialogResult = DialogResult.OK;
            close.SetBounds(ClientSize.Width - 110, 8, 90, 26);
            AcceptButton = close;
            CancelButton = close;

            Panel panel = new Panel();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 42;
            panel.Controls.Add(close);
            return panel;
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                InternetTools.OpenURL(m_Check.DownloadUrl);
            }
            catch (Exception ex)
            {
                // No browser could be started; the address stays on screen to copy.
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Once shown, the new settings version counts as the user's, so it is not offered again.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (m_Check.HasSettingsUpdate())
            {
                m_Check.AcceptSettingsVersion();
            }
            base.OnFormClosed(e);
        }
    }
}
