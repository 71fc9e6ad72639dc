/*
 * The constructor adds one root node for each library and puts that library's direct sub-folders
 * below it. The Tag of every node holds its folder path. Selecting a node turns OK on; OK creates
 * the chosen folder and keeps its path. A root is selected at the start only when its shown name
 * matches the default.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Dialog of the options' content library page: picks the library folder that files are copied
    /// to.
    /// Shows the video, picture and audio library folders with their category sub-folders. The
    /// library whose localized name equals the given default is selected first. SelectedCategory
    /// is the full path of the chosen folder.
    /// </summary>
    public class FormCLSelectCategory : Form
    {
        private string m_strSelectedCategory;

        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.TreeView tvCategories;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public string SelectedCategory
        {
            get { return m_strSelectedCategory; }
        }

        public FormCLSelectCategory(string strDefaultCategory)
        {
            InitializeComponent();
            AddLibrary(Globals.Language.GetEntry("Options.Video"), Globals.AppSettings.UserVideoLibraryPath, strDefaultCategory);
            AddLibrary(Globals.Language.GetEntry("Options.Pictures"), Globals.AppSettings.UserPicturesLibraryPath, strDefaultCategory);
            AddLibrary(Globals.Language.GetEntry("Options.Audio"), Globals.AppSettings.UserAudioLibraryPath, strDefaultCategory);
            // When no library name matched the default, nothing is selected, so OK starts
            // disabled.
            btnOK.Enabled = (tvCategories.SelectedNode != null);
        }

        /// <summary>
        /// Adds one library as a root node and its sub-folders below it; each node's key and Tag
        /// are the folder path.
        /// </summary>
        private void AddLibrary(string strName, string strPath, string strDefaultCategory)
        {
            TreeNode root = tvCategories.Nodes.Add(strPath, strName);
            root.Tag = strPath;
            try
            {
                // Only the direct sub-folders are listed; deeper folders are not shown.
                foreach (string folder in Directory.GetDirectories(strPath))
                {
                    TreeNode node = root.Nodes.Add(folder, Path.GetFileName(folder));
                    node.Tag = folder;
                }
            }
            catch (Exception)
            {
                // A library folder that does not exist yet is created on OK.
            }
            root.Expand();
            // The default is compared with the shown, localized name, not with the path, so
            // callers must pass a name such as the "Options.Video" entry.
            if (strName == strDefaultCategory)
            {
                tvCategories.SelectedNode = root;
            }
        }

        private void tvCategories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnOK.Enabled = (tvCategories.SelectedNode != null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A root node gives the library folder itself; a child node gives the category
                // folder.
                m_strSelectedCategory = (string)tvCategories.SelectedNode.Tag;
                // CreateDirectory does nothing when the folder already exists; if it fails, the
                // message is shown and the dialog stays open with no result.
                Directory.CreateDirectory(m_strSelectedCategory);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.tvCategories = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(23, 19);
            this.lbText.Text = Globals.Language.GetEntry("FormCLSelectCategory.Label");
            // 
            // tvCategories
            // 
            this.tvCategories.HideSelection = false;
            this.tvCategories.Location = new System.Drawing.Point(26, 38);
            this.tvCategories.Size = new System.Drawing.Size(339, 220);
            this.tvCategories.TabIndex = 0;
            this.tvCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategories_AfterSelect);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(26, 270);
            this.btnOK.Size = new System.Drawing.Size(166, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = Globals.Language.GetEntry("OK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(198, 270);
            this.btnCancel.Size = new System.Drawing.Size(167, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // FormCLSelectCategory
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 308);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.tvCategories);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Globals.Language.GetEntry("FormCLSelectCategory");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
