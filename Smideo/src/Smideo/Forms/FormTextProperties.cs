/*
 * Edits the font, size, bold and colour of one ContentFile's title or subtitle, plus the text
 * position, which is written the same way in both cases. The constructor loads the current values
 * into the controls: font names come from the installed families, the size is clamped to the spin
 * range of 4 to 200, and the stored position words are mapped to localized items by index. Nothing
 * is written to the content file until btnOK_Click, so Cancel leaves it untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Smideo.Content;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Edits font, size, bold and colour of the title (or of the subtitle when isSubtitle) and
    /// the text position of one content file. OK writes the values into the content file;
    /// UseValueForAll tells the caller to copy them to every slide.
    /// </summary>
    public class FormTextProperties : Form
    {
        /// <summary>
        /// The position words stored in the project file; "random" lets the video generator
        /// choose.
        /// </summary>
        private static readonly string[] m_astrVertPositions = new string[] { "random", "top", "center", "bottom" };
        /// <summary>
        /// Item i of each position combo corresponds to element i of its array; GetPosition depends
        /// on this order, and an unknown stored word is appended after these items.
        /// </summary>
        private static readonly string[] m_astrHorPositions = new string[] { "random", "left", "center", "right" };

        private ContentFile m_contentFile;
        private bool m_bIsSubtitle;
        /// <summary>
        /// Set only in btnOK_Click, so it stays false when the dialog is cancelled.
        /// </summary>
        private bool m_bUseValueForAll;

        private System.Windows.Forms.Label lbFont;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.CheckBox chkBold;
        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label lbVert;
        private System.Windows.Forms.ComboBox cmbVert;
        private System.Windows.Forms.Label lbHor;
        private System.Windows.Forms.ComboBox cmbHor;
        private System.Windows.Forms.CheckBox chkStrong;
        private System.Windows.Forms.CheckBox chkUseForAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// True when OK was pressed with "use for all slides" ticked.
        /// </summary>
        public bool UseValueForAll
        {
            get { return m_bUseValueForAll; }
        }

        public FormTextProperties(ContentFile contentFile, bool isSubtitle)
        {
            m_contentFile = contentFile;
            m_bIsSubtitle = isSubtitle;
            InitializeComponent();

            // cmbFont is Sorted, so the order of the families does not matter; with the DropDown
            // style, a stored font name that is not installed still shows as text.
            foreach (FontFamily family in FontFamily.Families)
            {
                cmbFont.Items.Add(family.Name);
            }
            cmbFont.Text = isSubtitle ? contentFile.SubTitleTextFont : contentFile.TitleTextFont;
            // A stored size of 300 shows as 200, and a stored size of 0 shows as 4.
            nudSize.Value = Math.Max(nudSize.Minimum, Math.Min(nudSize.Maximum, isSubtitle ? contentFile.SubTitleTextSize : contentFile.TitleTextSize));
            chkBold.Checked = isSubtitle ? contentFile.SubTitleTextBold : contentFile.TitleTextBold;
            btnColor.BackColor = isSubtitle ? contentFile.SubTitleColor : contentFile.TitleColor;
            FillPositions(cmbVert, m_astrVertPositions, contentFile.TextPositionVert);
            FillPositions(cmbHor, m_astrHorPositions, contentFile.TextPositionHor);
            chkStrong.Checked = contentFile.TextPositionStrong;
        }

        /// <summary>
        /// Lists the localized position names; a stored word that is not in the list is kept as
        /// an extra item.
        /// </summary>
        private static void FillPositions(ComboBox cmb, string[] astrPositions, string strCurrent)
        {
            foreach (string position in astrPositions)
            {
                cmb.Items.Add(Globals.Language.GetEntry("TextPosition." + position));
            }
            // Example: a stored vertical word "middle" gives -1 here, is added as item 4 after the
            // four localized items, and is selected; a null or empty word selects item 0,
            // "random".
            int index = Array.IndexOf(astrPositions, strCurrent);
            if (index < 0 && !string.IsNullOrEmpty(strCurrent))
            {
                index = cmb.Items.Add(strCurrent);
            }
            cmb.SelectedIndex = Math.Max(index, 0);
        }

        private static string GetPosition(ComboBox cmb, string[] astrPositions)
        {
            // An index at or past the array length can only be the appended unknown word, which is
            // returned as it is, so the stored value survives OK unchanged.
            return cmb.SelectedIndex < astrPositions.Length ? astrPositions[cmb.SelectedIndex] : (string)cmb.SelectedItem;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The button's BackColor holds the chosen colour; cancelling the colour dialog keeps
            // the previous one.
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank font entry keeps the previous font, while size, bold and colour are always
            // written.
            string strFont = cmbFont.Text.Trim();
            if (m_bIsSubtitle)
            {
                if (strFont != "") m_contentFile.SubTitleTextFont = strFont;
                m_contentFile.SubTitleTextSize = (int)nudSize.Value;
                m_contentFile.SubTitleTextBold = chkBold.Checked;
                m_contentFile.SubTitleColor = btnColor.BackColor;
            }
            else
            {
                if (strFont != "") m_contentFile.TitleTextFont = strFont;
                m_contentFile.TitleTextSize = (int)nudSize.Value;
                m_contentFile.TitleTextBold = chkBold.Checked;
                m_contentFile.TitleColor = btnColor.BackColor;
            }
            // The position is written whether the title or the subtitle was edited.
            m_contentFile.TextPositionVert = GetPosition(cmbVert, m_astrVertPositions);
            m_contentFile.TextPositionHor = GetPosition(cmbHor, m_astrHorPositions);
            m_contentFile.TextPositionStrong = chkStrong.Checked;
            // The caller reads UseValueForAll after OK to copy the values to the other slides.
            m_bUseValueForAll = chkUseForAll.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The window title reads m_bIsSubtitle, so the constructor must set that field before
        /// calling this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbFont = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.lbSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.lbColor = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.lbVert = new System.Windows.Forms.Label();
            this.cmbVert = new System.Windows.Forms.ComboBox();
            this.lbHor = new System.Windows.Forms.Label();
            this.cmbHor = new System.Windows.Forms.ComboBox();
            this.chkStrong = new System.Windows.Forms.CheckBox();
            this.chkUseForAll = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFont
            // 
            this.lbFont.AutoSize = true;
            this.lbFont.Location = new System.Drawing.Point(23, 22);
            this.lbFont.Text = Globals.Language.GetEntry("FormTextProperties.Font");
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbFont.Location = new System.Drawing.Point(160, 19);
            this.cmbFont.Size = new System.Drawing.Size(205, 21);
            this.cmbFont.Sorted = true;
            this.cmbFont.TabIndex = 0;
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.Location = new System.Drawing.Point(23, 52);
            this.lbSize.Text = Globals.Language.GetEntry("FormTextProperties.Size");
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(160, 49);
            this.nudSize.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudSize.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudSize.Size = new System.Drawing.Size(60, 20);
            this.nudSize.TabIndex = 1;
            this.nudSize.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // chkBold
            // 
            this.chkBold.AutoSize = true;
            this.chkBold.Location = new System.Drawing.Point(235, 50);
            this.chkBold.TabIndex = 2;
            this.chkBold.Text = Globals.Language.GetEntry("FormTextProperties.Bold");
            // 
            // lbColor
            // 
            this.lbColor.AutoSize = true;
            this.lbColor.Location = new System.Drawing.Point(23, 84);
            this.lbColor.Text = Globals.Language.GetEntry("FormTextProperties.Color");
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(160, 79);
            this.btnColor.Size = new System.Drawing.Size(60, 23);
            this.btnColor.TabIndex = 3;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lbVert
            // 
            this.lbVert.AutoSize = true;
            this.lbVert.Location = new System.Drawing.Point(23, 122);
            this.lbVert.Text = Globals.Language.GetEntry("FormTextProperties.Vertical");
            // 
            // cmbVert
            // 
            this.cmbVert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVert.Location = new System.Drawing.Point(160, 119);
            this.cmbVert.Size = new System.Drawing.Size(205, 21);
            this.cmbVert.TabIndex = 4;
            // 
            // lbHor
            // 
            this.lbHor.AutoSize = true;
            this.lbHor.Location = new System.Drawing.Point(23, 152);
            this.lbHor.Text = Globals.Language.GetEntry("FormTextProperties.Horizontal");
            // 
            // cmbHor
            // 
            this.cmbHor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHor.Location = new System.Drawing.Point(160, 149);
            this.cmbHor.Size = new System.Drawing.Size(205, 21);
            this.cmbHor.TabIndex = 5;
            // 
            // chkStrong
            // 
            this.chkStrong.AutoSize = true;
            this.chkStrong.Location = new System.Drawing.Point(26, 180);
            this.chkStrong.TabIndex = 6;
            this.chkStrong.Text = Globals.Language.GetEntry("FormTextProperties.Strong");
            // 
            // chkUseForAll
            // 
            this.chkUseForAll.AutoSize = true;
            this.chkUseForAll.Location = new System.Drawing.Point(26, 215);
            this.chkUseForAll.TabIndex = 7;
            this.chkUseForAll.Text = Globals.Language.GetEntry("FormTextProperties.UseForAll");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(26, 250);
            this.btnOK.Size = new System.Drawing.Size(166, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = Globals.Language.GetEntry("OK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(198, 250);
            this.btnCancel.Size = new System.Drawing.Size(167, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // FormTextProperties
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 290);
            this.Controls.Add(this.lbFont);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.chkBold);
            this.Controls.Add(this.lbColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lbVert);
            this.Controls.Add(this.cmbVert);
            this.Controls.Add(this.lbHor);
            this.Controls.Add(this.cmbHor);
            this.Controls.Add(this.chkStrong);
            this.Controls.Add(this.chkUseForAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Globals.Language.GetEntry(m_bIsSubtitle ? "FormTextProperties.SubTitle" : "FormTextProperties.Title");
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
