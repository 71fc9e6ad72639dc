/*
 * The constructor fills the combo box with the sub-folder names found in the three libraries and
 * then puts the default name in the box. Each text change turns OK on or off. OK stores the
 * trimmed text and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Asks for the library category (the sub-folder name) that added files are filed under. The
    /// box starts with the given name and offers the categories the libraries already have; OK is
    /// enabled only for a non-empty name.
    /// </summary>
    public class FormCategoryNamePicker : Form
    {
        private string m_strSelectedCategory;

        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The chosen category name, trimmed; set when OK is pressed.
        /// </summary>
        public string SelectedCategory
        {
            get { return m_strSelectedCategory; }
        }

        public FormCategoryNamePicker(string strDefaultName)
        {
            InitializeComponent();
            cmbCategory.Items.AddRange(GetExistingCategories().ToArray());
            cmbCategory.Text = strDefaultName;
            // SelectedCategory holds the default even when the dialog is cancelled, so callers
            // must check DialogResult.
            m_strSelectedCategory = strDefaultName;
        }

        /// <summary>
        /// The sub-folder names of the video, picture and audio libraries, each once, sorted.
        /// </summary>
        private static List<string> GetExistingCategories()
        {
            List<string> categories = new List<string>();
            string[] libraries = new string[] { Globals.AppSettings.UserVideoLibraryPath, Globals.AppSettings.UserPicturesLibraryPath, Globals.AppSettings.UserAudioLibraryPath };
            foreach (string library in libraries)
            {
                try
                {
                    // Only the direct sub-folders of each library count as categories.
                    foreach (string folder in Directory.GetDirectories(library))
                    {
                        string name = Path.GetFileName(folder);
                        // The check is case-sensitive, so "Trips" and "trips" both appear.
                        if (!categories.Contains(name))
                        {
                            categories.Add(name);
                        }
                    }
                }
                catch (Exception)
                {
                    // A library folder that does not exist yet has no categories.
                }
            }
            categories.Sort();
            return categories;
        }

        /// <summary>
        /// Whitespace-only text counts as empty, so OK is disabled for it.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = (cmbCategory.Text.Trim() != "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // For example, "  Trips " is stored as "Trips".
            m_strSelectedCategory = cmbCategory.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(23, 19);
            this.lbText.Text = Globals.Language.GetEntry("FormCategoryNamePicker.Label");
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbCategory.Location = new System.Drawing.Point(26, 38);
            this.cmbCategory.Size = new System.Drawing.Size(339, 21);
            this.cmbCategory.TabIndex = 0;
            this.cmbCategory.TextChanged += new System.EventHandler(this.cmbCategory_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(26, 74);
            this.btnOK.Size = new System.Drawing.Size(166, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = Globals.Language.GetEntry("OK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(198, 74);
            this.btnCancel.Size = new System.Drawing.Size(167, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // FormCategoryNamePicker
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 112);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Globals.Language.GetEntry("FormCategoryNamePicker");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
