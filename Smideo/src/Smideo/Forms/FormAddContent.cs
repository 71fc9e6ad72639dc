/*
 * Scans a folder tree and keeps the full paths of its video and picture files in m_lstFiles, at
 * the same indices as the entries of clbFiles. OK maps each ticked index back through m_lstFiles
 * and builds the content objects. FillFiles rebuilds both lists together, both when the form is
 * created and when another folder is picked, so the two never get out of step. After the dialog
 * returns OK, the caller reads SelectedContents and AddSelectedToProject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Smideo.Content;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Lists the video and picture files of a folder and its sub-folders with check boxes. OK
    /// creates a ContentVideoFile (cut into pieces of the default size) or a ContentPictureFile
    /// for each ticked file; files that cannot be opened are reported and left out.
    /// </summary>
    public class FormAddContent : Form
    {
        /// <summary>
        /// Full paths, while clbFiles shows paths relative to the folder; index i in one is index i
        /// in the other.
        /// </summary>
        private List<string> m_lstFiles = new List<string>();
        private List<ContentFile> m_lstSelectedContents = new List<ContentFile>();
        private bool m_bAddSelectedToProject;

        private System.Windows.Forms.Label lbFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.CheckedListBox clbFiles;
        private System.Windows.Forms.CheckBox chkAddToProject;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The content files made from the ticked files, in list order; filled on OK.
        /// </summary>
        public List<ContentFile> SelectedContents
        {
            get { return m_lstSelectedContents; }
        }

        /// <summary>
        /// True when the chosen pictures should also go straight into the video sequence.
        /// </summary>
        public bool AddSelectedToProject
        {
            get { return m_bAddSelectedToProject; }
        }

        public FormAddContent(string strFolder)
        {
            InitializeComponent();
            FillFiles(strFolder);
        }

        private void FillFiles(string strFolder)
        {
            lbFolder.Text = strFolder;
            // Both lists are cleared together so that their indices stay matched.
            clbFiles.Items.Clear();
            m_lstFiles.Clear();
            try
            {
                // Any exception stops the scan and is only logged, leaving whatever entries were
                // added before it.
                string[] files = Directory.GetFiles(strFolder, "*", SearchOption.AllDirectories);
                // Sorting the full paths groups each sub-folder's files together in the list.
                Array.Sort(files);
                foreach (string file in files)
                {
                    MediaType type = new MediaFileInfo(file).MediaType;
                    if (type == MediaType.Video || type == MediaType.Picture)
                    {
                        m_lstFiles.Add(file);
                        // For folder "C:\Media" and file "C:\Media\Trips\a.avi", the shown entry
                        // is "Trips\a.avi".
                        clbFiles.Items.Add(file.Substring(strFolder.Length).TrimStart('\\', '/'));
                    }
                }
            }
            catch (Exception ex)
            {
                C.log(ex);
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The browser opens at the folder that is listed now.
            dlg.SelectedPath = lbFolder.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                FillFiles(dlg.SelectedPath);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The list starts empty on each OK, so results from an earlier OK are not kept.
            m_lstSelectedContents.Clear();
            List<string> failed = new List<string>();
            // CheckedIndices come in ascending order, so SelectedContents keeps the list order.
            foreach (int index in clbFiles.CheckedIndices)
            {
                string file = m_lstFiles[index];
                try
                {
                    // Only videos and pictures were listed, so anything that is not a video is
                    // taken as a picture.
                    if (new MediaFileInfo(file).MediaType == MediaType.Video)
                    {
                        m_lstSelectedContents.Add(new ContentVideoFile(file, Globals.DefaultChunkSize));
                    }
                    else
                    {
                        m_lstSelectedContents.Add(new ContentPictureFile(file));
                    }
                }
                catch (Exception)
                {
                    // A constructor that throws puts the file name on the failed list instead of
                    // ending the loop.
                    failed.Add(Path.GetFileName(file));
                }
            }
            Cursor = Cursors.Default;
            if (failed.Count > 0)
            {
                // One warning lists every failed name, one per line; the dialog still closes with
                // OK and returns the files that worked.
                MessageBox.Show(Globals.Language.GetEntry("mediafilebrokenortooshort") + ":\r\n" + string.Join("\r\n", failed.ToArray()), Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The check box is read only when OK is pressed.
            m_bAddSelectedToProject = chkAddToProject.Checked;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbFolder = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.clbFiles = new System.Windows.Forms.CheckedListBox();
            this.chkAddToProject = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbFolder
            // 
            this.lbFolder.AutoEllipsis = true;
            this.lbFolder.Location = new System.Drawing.Point(23, 20);
            this.lbFolder.Size = new System.Drawing.Size(330, 20);
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(360, 15);
            this.btnFolder.Size = new System.Drawing.Size(137, 23);
            this.btnFolder.TabIndex = 0;
            this.btnFolder.Text = Globals.Language.GetEntry("FormAddContent.Folder");
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // clbFiles
            // 
            this.clbFiles.CheckOnClick = true;
            this.clbFiles.HorizontalScrollbar = true;
            this.clbFiles.IntegralHeight = false;
            this.clbFiles.Location = new System.Drawing.Point(26, 45);
            this.clbFiles.Size = new System.Drawing.Size(471, 250);
            this.clbFiles.TabIndex = 1;
            // 
            // chkAddToProject
            // 
            this.chkAddToProject.AutoSize = true;
            this.chkAddToProject.Location = new System.Drawing.Point(26, 305);
            this.chkAddToProject.TabIndex = 2;
            this.chkAddToProject.Text = Globals.Language.GetEntry("FormAddContent.AddToProject");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(26, 338);
            this.btnOK.Size = new System.Drawing.Size(232, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = Globals.Language.GetEntry("OK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 338);
            this.btnCancel.Size = new System.Drawing.Size(232, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // FormAddContent
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 376);
            this.Controls.Add(this.lbFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.clbFiles);
            this.Controls.Add(this.chkAddToProject);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Globals.Language.GetEntry("FormAddContent");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
