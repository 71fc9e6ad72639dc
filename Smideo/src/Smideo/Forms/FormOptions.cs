/*
 * Builds and runs the options dialog, which has two jobs: editing the folder paths stored in
 * Globals.AppSettings, and browsing a content library tree with a preview pane. The constructor
 * builds the designer controls and then swaps every caption for an entry from the current
 * language, refilling the language combobox on the first pass. Each folder button opens a
 * FolderBrowserDialog and saves the chosen path at once. Selecting a tree node drives the preview,
 * the play button and the enabled state and tooltip of the delete button through one handler that
 * the add, delete and tree-fill code all rely on. Changing the language persists the choice and
 * reruns the same localization routine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Smideo.Helpers;
using Smideo.Helper;
using AxWMPLib;
using AbCommons;

namespace Smideo.Forms
{
    public partial class FormOptions : Form
    {
        public FormOptions()
        {
            // The designer call must come first, because LocalizeFromDesigner writes to controls
            // that only exist afterwards.
            InitializeComponent();
            LocalizeFromDesigner();
        }

        /// <summary>
        /// Replaces the designer's English captions with entries from Globals.Language, and is
        /// called again after every language switch. If one lookup throws, the catch logs it and
        /// stops there, so every later control keeps its previous caption.
        /// </summary>
        private void LocalizeFromDesigner()
        {
            try
            {
                this.labelVersion.Text = Globals.Version;
                this.tpGeneral.Text = Globals.Language.GetEntry("FormOptions.Designer.this.tpGeneral");
                this.groupBox1.Text = Globals.Language.GetEntry("FormOptions.Designer.this.groupBox1");
                this.label2.Text = Globals.Language.GetEntry("FormOptions.Designer.this.label2");
                this.label1.Text = Globals.Language.GetEntry("FormOptions.Designer.this.label1");
                this.tpContentLib.Text = Globals.Language.GetEntry("FormOptions.Designer.this.tpContentLib");
                this.gbPreview.Text = Globals.Language.GetEntry("FormOptions.Designer.this.gbPreview");
                this.groupBox3.Text = Globals.Language.GetEntry("FormOptions.Designer.this.groupBox3");
                this.btnClose.Text = Globals.Language.GetEntry("FormOptions.Designer.this.btnClose");
                this.Text = Globals.Language.GetEntry("FormOptions.Designer.this");
                this.audiolibraryLabel.Text = Globals.Language.GetEntry("FormOptions.Label.Audiolibrary");
                this.pictureLibraryLabel.Text = Globals.Language.GetEntry("FormOptions.Label.Picturelibrary");
                this.videoLibraryFolderLabel.Text = Globals.Language.GetEntry("FormOptions.Label.Videolibrary");
                this.audioRecordingFolderLabel.Text = Globals.Language.GetEntry("FormOptions.Label.Recordingfolder");
                this.screencastRecordingFolder.Text = Globals.Language.GetEntry("FormOptions.Label.Screencastfolder");
                this.labelYoutubeRecordings.Text = Globals.Language.GetEntry("FormOptions.Label.Youtubefolder");
                this.labelLanguage.Text = Globals.Language.GetEntry("FormOptions.Label.Language");
                this.button3.Text = Globals.Language.GetEntry("smideo.manual");

                // Fill language combobox
                if (this.comboBoxLanguages.DataSource == null)
                {
                    // DataSource is attached before items are added, so each LanguageInfo added to
                    // the binding source appears in the combobox straight away. The null check
                    // makes this fill run only once per form.
                    this.comboBoxLanguages.DataSource = this.bindingSourceLanguages;

                    // Found language to show active language
                    int intLoop = 0;
                    // If no language matches, this stays 0 and the first entry is selected. If
                    // several match, the last one wins.
                    int intLoopToSelectLanguage = 0;
                    // A language counts as a match only when both its culture name and its
                    // subculture name equal those of Globals.Language. For example, with three
                    // languages where the second matches, the index becomes 1.
                    foreach (AbFlexTrans.LanguageInfo li in C.Aft.AllLanguages)
                    {
                        if (Globals.Language.LanguageCultureName == li.LanguageCultureName &&
                            Globals.Language.LanguageSubcultureName == li.LanguageSubcultureName)
                            intLoopToSelectLanguage = intLoop;
                        this.bindingSourceLanguages.Add(li);
                        intLoop++;
                    }

                    // Setting the index raises SelectedIndexChanged. That handler does nothing
                    // here while the handle is missing, or while the selected name already equals
                    // the current language.
                    this.comboBoxLanguages.SelectedIndex = intLoopToSelectLanguage;
                }
                else
                {
                    // On later calls the list already exists, so the selection is realigned by
                    // display name. FindString returns -1 when no entry starts with that name, and
                    // that index clears the selection.
                    if (this.comboBoxLanguages.Text != Globals.Language.LanguageName)
                        this.comboBoxLanguages.SelectedIndex = this.comboBoxLanguages.FindString(Globals.Language.LanguageName);
                }

                this.buttonFreeContent.Text = Globals.Language.GetEntry("checkforfreecontent");
                
            }
            catch (Exception exp)
            {
                // Any error is only logged, so the form still opens with whatever captions were
                // set before the failure.
                C.log(exp);
            }
        }

        /// <summary>
        /// Reuses the click handler with null arguments to set up the tabs, the path boxes and the
        /// tree when the form loads.
        /// </summary>
        private void FormOptions_Load(object sender, EventArgs e)
        {
            ToolbarBtn_Click(null, null);
        }

        /// <summary>
        /// These four handlers expect the sender to be a Label whose Tag holds a resource base
        /// name. Hover loads the image named base plus "_over", focus loads base plus "_sel", and
        /// leaving either state reloads the plain base image.
        /// </summary>
        private void ToolbarBtn_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            lbl.BackColor = Color.Wheat;
            // If no resource exists under the composed name, GetObject returns null and the label
            // shows no image.
            lbl.Image = (Image)Properties.Resources.ResourceManager.GetObject((string)lbl.Tag + "_over");
        }

        private void ToolbarBtn_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            lbl.BackColor = Color.White;
            lbl.Image = (Image)Properties.Resources.ResourceManager.GetObject((string)lbl.Tag);
        }

        /// <summary>
        /// Focus gets a stronger look than hover: orange background, white text and the "_sel"
        /// image. Losing focus below restores white, black and the base image.
        /// </summary>
        private void ToolbarBtn_Enter(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            lbl.BackColor = Color.Orange;
            lbl.ForeColor = Color.White;
            lbl.Image = (Image)Properties.Resources.ResourceManager.GetObject((string)lbl.Tag + "_sel");
        }

        private void ToolbarBtn_Leave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;

            lbl.BackColor = Color.White;
            lbl.ForeColor = Color.Black;
            lbl.Image = (Image)Properties.Resources.ResourceManager.GetObject((string)lbl.Tag);
        }

        /// <summary>
        /// Clears every tab page and re-adds only tpGeneral, so the content library page is no
        /// longer in the tab control after this runs. The tree is still rebuilt below.
        /// </summary>
        private void ToolbarBtn_Click(object sender, EventArgs e)
        {
            tbctrlMain.TabPages.Clear();

            tbctrlMain.TabPages.Add(tpGeneral);
            SetGeneralValues();

            FillContentLibraryTree();
        }

        /// <summary>
        /// Copies the eight stored paths into read-only text boxes. The browse buttons are
        /// therefore the only way to change these values on this form.
        /// </summary>
        private void SetGeneralValues()
        {
            txtProjectFolder.Text = Globals.AppSettings.ProjectsPath;
            txtVideoFolder.Text = Globals.AppSettings.VideoPath;

            this.textBoxAudioLibrary.Text = Globals.AppSettings.UserAudioLibraryPath;
            this.textBoxPictureLibrary.Text = Globals.AppSettings.UserPicturesLibraryPath;
            this.textBoxVideoLibrary.Text = Globals.AppSettings.UserVideoLibraryPath;
            this.textBoxAudioRecording.Text = Globals.AppSettings.UserAudioRecordingSmideoPath;
            this.textBoxScreencastRecording.Text = Globals.AppSettings.UserVideoScreencastsSmideoPath;
            this.textBoxYouTubeRecording.Text = Globals.AppSettings.UserVideoYoutubePath;
        }

        /// <summary>
        /// The dialog opens at the current path. On OK the text box, the setting and the saved
        /// settings file are updated together. Any other result leaves all three unchanged.
        /// </summary>
        private void btnBrowseForProjectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.ProjectsPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                txtProjectFolder.Text = dlg.SelectedPath;
                Globals.AppSettings.ProjectsPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void btnBrowseForTargetVideo_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.VideoPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                txtVideoFolder.Text = dlg.SelectedPath;
                Globals.AppSettings.VideoPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        /// <summary>
        /// Rebuilds the tree with only the three localized category roots. Each root's key and text
        /// are both the localized name, and its icon index is 2*i, giving 0, 2 and 4 for video,
        /// pictures and audio, which matches the ilSmall folder icons. Even indices stand for
        /// folders throughout this form.
        /// </summary>
        private void FillContentLibraryTree()
        {
            try
            {
                tvContentLibrary.Nodes.Clear();

                string[] strMainCategories = new string[] { C.L.GetEntry("Options.Video"), C.L.GetEntry("Options.Pictures"), C.L.GetEntry("Options.Audio") };

                for (int i = 0; i < strMainCategories.Length; i++)
                {
                    // The key is what TreeNodeCollection.Find matches on later in btnAddContent.
                    TreeNode node = tvContentLibrary.Nodes.Add(strMainCategories[i], strMainCategories[i], 2 * i, 2 * i);
                    node.Expand();

                    // Passing a null node resets the preview pane: player and picture hidden,
                    // delete button disabled. It also releases any image still loaded from an
                    // earlier selection.
                    tvContentLibrary_AfterSelect(tvContentLibrary, new TreeViewEventArgs(null));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(C.L.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a semicolon list of extensions into a file-dialog pattern. For example, "avi;wmv"
        /// becomes "*.avi;*.wmv;" and the last character is then removed, giving "*.avi;*.wmv". An
        /// empty input gives "*.". A null input throws.
        /// </summary>
        private string CreateFilterString(string strExtentions)
        {
            string strOut = "";
            string[] strSplitted = strExtentions.Split(new char[] { ';' });

            foreach (string item in strSplitted)
            {
                strOut += "*." + item + ";";
            }

            return strOut.Remove(strOut.Length - 1);
        }

        /// <summary>
        /// Central preview handler. It relies on the icon-index convention: even means a folder,
        /// odd means a file, and files are told apart by the Constants picture indices. The Tag of
        /// every file or folder node is expected to hold its full path as a string.
        /// </summary>
        private void tvContentLibrary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Image.FromFile keeps its file open until the image is disposed. The old image is
                // detached and disposed first, so the file on disk is released and the picture box
                // never shows a disposed image.
                Image img = pbPicture.Image;
                pbPicture.Image = null;
                if (img != null)
                    img.Dispose();
                img = null;
                // Clearing the URL stops the player and lets go of the previously previewed media
                // file.
                axWMP.URL = "";

                // This is the default tooltip. The branches below replace it when the selection is
                // a category folder or a file.
                toolTip1.SetToolTip(btnDeleteContent, C.L.GetEntry("Options.DeleteContentFile"));

                // A null node comes from FillContentLibraryTree's reset call, not from a real
                // selection.
                if (e.Node == null)
                {
                    axWMP.Visible = false;
                    btnPlayVideo.Visible = false;
                    pbPicture.Visible = false;
                    btnDeleteContent.Enabled = false;
                }
                else if (e.Node.ImageIndex % 2 == 0)
                {
                    axWMP.Visible = false;
                    btnPlayVideo.Visible = false;
                    pbPicture.Visible = false;
                    if (e.Node.Parent != null)
                    {
                        btnDeleteContent.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent, C.L.GetEntry("Options.DeleteContentCategory"));
                    }
                    else
                        btnDeleteContent.Enabled = false;
                }
                else
                {
                    if (e.Node.ImageIndex == Constants.PictureIndexVideo)
                    {
                        // Video previews start muted, while audio below plays with sound. In both
                        // cases the play button toggles playback.
                        axWMP.Visible = true;
                        btnPlayVideo.Visible = true;
                        pbPicture.Visible = false;
                        axWMP.URL = (string)e.Node.Tag;
                        axWMP.settings.mute = true;
                        btnDeleteContent.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent, C.L.GetEntry("Options.Delete"));
                    }
                    else if (e.Node.ImageIndex == Constants.PictureIndexPicture)
                    {
                        axWMP.Visible = false;
                        btnPlayVideo.Visible = false;
                        pbPicture.Visible = true;
                        // Throws FileNotFoundException when the path in the Tag no longer exists,
                        // which is handled by the first catch below.
                        pbPicture.Image = Image.FromFile((string)e.Node.Tag);
                        btnDeleteContent.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent, C.L.GetEntry("Options.Delete"));
                    }
                    else if (e.Node.ImageIndex == Constants.PictureIndexAudio)
                    {
                        axWMP.Visible = true;
                        btnPlayVideo.Visible = true;
                        pbPicture.Visible = false;
                        axWMP.URL = (string)e.Node.Tag;
                        axWMP.settings.mute = false;
                        btnDeleteContent.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent, C.L.GetEntry("Options.Delete"));
                    }
                }
            }
            catch (FileNotFoundException fileEx)
            {
                // The missing entry is removed only from the tree, and nothing on disk changes. It
                // reappears if the tree is later filled from disk again.
                MessageBox.Show("File \"" + fileEx.Message + "\" is not found.", Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tvContentLibrary.Nodes.Remove(tvContentLibrary.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles playback: any state other than playing, including paused or stopped, starts
        /// play; playing stops it.
        /// </summary>
        private void btnPlayVideo_Click(object sender, EventArgs e)
        {
            if (axWMP.playState != WMPLib.WMPPlayState.wmppsPlaying)
                axWMP.Ctlcontrols.play();
            else
                axWMP.Ctlcontrols.stop();
        }

        /// <summary>
        /// Reads the control's own playState rather than the event argument, then shows the stop
        /// icon while playing and the play icon in every other state.
        /// </summary>
        private void axWMP_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (axWMP.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                btnPlayVideo.Image = Properties.Resources.stop;
                toolTip1.SetToolTip(btnPlayVideo, C.L.GetEntry("Options.Stop"));
            }
            else
            {
                btnPlayVideo.Image = Properties.Resources.Play;
                toolTip1.SetToolTip(btnPlayVideo, C.L.GetEntry("Options.Play"));
            }
        }

        /// <summary>
        /// Copies the chosen files into a category folder that the user confirms, then rebuilds the
        /// tree and tries to select that folder.
        /// </summary>
        private void btnAddContent_Click(object sender, EventArgs e)
        {
            try
            {
                string strFilter = "";

                // The filter is built from three label-and-pattern pairs joined by '|', for
                // example "Video|*.avi;*.wmv|Pictures|*.jpg|Audio|*.mp3". The dialog needs an even
                // number of parts.
                strFilter += C.L.GetEntry("Options.Video") + "|" + CreateFilterString(Smideo.Properties.Resources.strSupportedVideoFormats);
                strFilter += "|" + C.L.GetEntry("Options.Pictures") + "|" + CreateFilterString(Smideo.Properties.Resources.strSupportedImageFormats);
                strFilter += "|" + C.L.GetEntry("Options.Audio") + "|" + CreateFilterString(Smideo.Properties.Resources.strSupportedAudioFormats);

                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Multiselect = true;
                openDlg.Filter = strFilter;
                DialogResult res = openDlg.ShowDialog();

                if (res == DialogResult.OK)
                {
                    if (openDlg.FileNames.Length == 0)
                        // No file selected
                        return;

                    // Only the first selected file decides the default category. Substring(1)
                    // drops the leading dot. A file with no extension makes GetExtension return
                    // "", so Substring(1) throws and the outer catch reports it.
                    string strFirstSelectedExtension = Path.GetExtension(openDlg.FileNames[0]).Substring(1);
                    string strDefaultCategory = string.Empty;
                    // Contains is a substring test on the raw semicolon list, so an extension
                    // matches whenever its text appears anywhere in that list. Video is checked
                    // first, then pictures, then audio.
                    if (Smideo.Properties.Resources.strSupportedVideoFormats.Contains(strFirstSelectedExtension))
                        strDefaultCategory += C.L.GetEntry("Options.Video");
                    else if (Smideo.Properties.Resources.strSupportedImageFormats.Contains(strFirstSelectedExtension))
                        strDefaultCategory += C.L.GetEntry("Options.Pictures");
                    else if (Smideo.Properties.Resources.strSupportedAudioFormats.Contains(strFirstSelectedExtension))
                        strDefaultCategory += C.L.GetEntry("Options.Audio");

                    if (strDefaultCategory == string.Empty)
                        // No supported file selected
                        return;

                    // The category guessed above is only the dialog's starting choice. The user
                    // may pick a different one, and all files go to whatever is returned.
                    FormCLSelectCategory frmCategory = new FormCLSelectCategory(strDefaultCategory);
                    if (DialogResult.OK == frmCategory.ShowDialog())
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Each file is copied on its own, so a failure, such as a file with the
                        // same name already in the target (File.Copy does not overwrite), is
                        // reported and the loop moves on to the next file.
                        foreach (string s in openDlg.FileNames)
                        {
                            try
                            {
                                File.Copy(s, frmCategory.SelectedCategory + @"\" + Path.GetFileName(s));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        this.Cursor = Cursors.Default;
                        
                        // The tree is rebuilt before the search so that the search runs against
                        // current nodes.
                        FillContentLibraryTree();

                        //Search for the content's directory to expand to it and select it
                        TreeNode[] foundNodes = tvContentLibrary.Nodes.Find(frmCategory.SelectedCategory, true);
                        // Find matches node keys exactly, so a node is selected only if one's key
                        // equals the category string returned by the dialog. Otherwise nothing is
                        // selected.
                        if (foundNodes.Length > 0)
                        {
                            foundNodes[0].Expand();
                            tvContentLibrary.SelectedNode = foundNodes[0];
                            foundNodes[0].EnsureVisible();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(C.L.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected folder or file from disk after confirmation. Roots and an empty
        /// selection are ignored, matching the disabled state set in tvContentLibrary_AfterSelect.
        /// </summary>
        private void btnDeleteContent_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvContentLibrary.SelectedNode == null || tvContentLibrary.SelectedNode.Parent == null)
                    return;

                string strSelectedContent = (string)tvContentLibrary.SelectedNode.Tag;
                // An even icon index means a category folder. It is deleted recursively with all
                // of its contents.
                if (tvContentLibrary.SelectedNode.ImageIndex % 2 == 0)
                {
                    DialogResult res = MessageBox.Show(C.L.GetEntry("Options.Sure"),
                        Smideo.Properties.Resources.strAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {
                        try
                        {
                            Directory.Delete(strSelectedContent, true);
                            // The node is removed only after the delete succeeds. If
                            // Directory.Delete throws, the tree keeps the entry and the error is
                            // shown.
                            tvContentLibrary.Nodes.Remove(tvContentLibrary.SelectedNode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    DialogResult res = MessageBox.Show(C.L.GetEntry("Options.Sure"),
                        Smideo.Properties.Resources.strAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {
                        try
                        {
                            // The previewed file may still be held open by the picture box or the
                            // player. Both are released first, and DoEvents lets pending messages
                            // run before the file is deleted.
                            Image img = pbPicture.Image;
                            pbPicture.Image = null;
                            if (img != null)
                                img.Dispose();
                            img = null;
                            axWMP.URL = "";
                            Application.DoEvents();
                            File.Delete(strSelectedContent);
                            tvContentLibrary.Nodes.Remove(tvContentLibrary.SelectedNode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(C.L.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the selected folder or file with the shell's default handler. Roots are skipped
        /// because their Tag is not set by FillContentLibraryTree.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvContentLibrary.SelectedNode == null || tvContentLibrary.SelectedNode.Parent == null)
                    return;

                string strSelectedContent = (string)tvContentLibrary.SelectedNode.Tag;
                System.Diagnostics.Process.Start(strSelectedContent);
            }
            catch (Exception)
            {
                MessageBox.Show("Couldn't open file or folder - maybe renamed or moved?");
            }
        }

        private void buttonAudioLibrary_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserAudioLibraryPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxAudioLibrary.Text = dlg.SelectedPath;
                Globals.AppSettings.UserAudioLibraryPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void buttonPictureLibrary_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserPicturesLibraryPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxPictureLibrary.Text = dlg.SelectedPath;
                Globals.AppSettings.UserPicturesLibraryPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void buttonVideoLibrary_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserVideoLibraryPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxVideoLibrary.Text = dlg.SelectedPath;
                Globals.AppSettings.UserVideoLibraryPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void buttonAudioRecording_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserAudioRecordingSmideoPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxAudioRecording.Text = dlg.SelectedPath;
                Globals.AppSettings.UserAudioRecordingSmideoPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void buttonScreencastRecording_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserVideoScreencastsSmideoPath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxScreencastRecording.Text = dlg.SelectedPath;
                Globals.AppSettings.UserVideoScreencastsSmideoPath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }
        }

        private void buttonYouTubeRecording_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Globals.AppSettings.UserVideoYoutubePath;
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
                textBoxYouTubeRecording.Text = dlg.SelectedPath;
                Globals.AppSettings.UserVideoYoutubePath = dlg.SelectedPath;
                Globals.AppSettings.Save();
            }

        }

        /// <summary>
        /// Empty click handler wired to labelLanguage in the designer.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the index in LocalizeFromDesigner raises this event again; the name
                // check keeps the same language from being reapplied. Mono also raises it while
                // the list is filled before the window exists; only a shown window switches.
                if (this.IsHandleCreated && this.comboBoxLanguages.Text != Globals.Language.LanguageName)
                {
                    // The selected item is the LanguageInfo added in LocalizeFromDesigner. It
                    // becomes the global language, and both of its culture names are stored under
                    // keys prefixed with the application name.
                    Globals.Language = (AbFlexTrans.LanguageInfo)  this.comboBoxLanguages.SelectedItem;
                    C.Sk.SetEntry(SmideoSettings.ProjectSettings.AppName + ".languageCulture", Globals.Language.LanguageCultureName);
                    C.Sk.SetEntry(SmideoSettings.ProjectSettings.AppName + ".languageSubCulture", Globals.Language.LanguageSubcultureName);
                    // Re-localizes this form. This reaches the else branch in LocalizeFromDesigner
                    // and sets the index again, which re-enters this handler, but the name check
                    // then stops it.
                    this.LocalizeFromDesigner();
                }
            }
            catch (Exception)
            {
                //No translations available or any other related failure, 
                //just don't perform translation
            }
        }

        /// <summary>
        /// Opens the content download dialog even if its content was already fetched. Every failure
        /// is reported as a connection error, with its message and stack trace.
        /// </summary>
        private void buttonFreeContent_Click(object sender, EventArgs e)
        {
            try
            {
                DownloadContentForm dlContentForm = new DownloadContentForm();
                // Reading Handle forces the dialog's window handle to be created before the flag
                // is set and the dialog is shown.
                IntPtr h = dlContentForm.Handle;
                dlContentForm.showEvenIfIalreadyDownloaded = true;
                dlContentForm.StartPosition = StartPosition;
                dlContentForm.ShowDialog();
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error connecting to the internet. \r\n " + exp.Message + "\r\n " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Tries three ways to show the manual, in order: a local file in the startup folder, then
        /// the localized URL through InternetTools, then the URL passed straight to the shell. If
        /// all fail, a message gives the URL.
        /// </summary>
        private void showManual()
        {
            // Starts true, so the URL is used whenever the local file is missing or fails to
            // launch.
            bool bOpenManualUrl = true;
            // try to open manual file in the application directory
            String strManualFile = Path.GetFileName(Globals.Language.GetEntry("localizedManualUrl"));
            // Only the file-name part of the localized URL is used. For example, a URL ending in
            // "/manual_en.pdf" is looked up as "manual_en.pdf" next to the executable.
            if (File.Exists(Application.StartupPath + @"\" + strManualFile))
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\" + strManualFile);
                    bOpenManualUrl = false;
                }
                catch (Exception)
                {
                    bOpenManualUrl = true;
                }
            if (bOpenManualUrl)
                try
                {
                    AbCommons.Internet.InternetTools.OpenURL(Globals.Language.GetEntry("localizedManualUrl"));
                }
                catch (Exception)
                {
                    //Some default browsers are okay with this
                    try
                    {
                        System.Diagnostics.Process.Start(Globals.Language.GetEntry("localizedManualUrl"));
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Globals.Language.GetEntry("CannotFindManualAndOpenUrlTryDownloadFrom") +
                            Globals.Language.GetEntry("localizedManualUrl"), Globals.Language.GetEntry("Error"));
                    }

                }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            showManual();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the translation editor found in the same directory as the entry assembly,
            // passing "default" as its argument. The wait cursor covers only the launch, not the
            // editor's lifetime, and if the start throws the cursor is not reset.
            this.Cursor = Cursors.WaitCursor;
            System.Diagnostics.Process.Start(
                System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetEntryAssembly().Location),
                        "AbFlexTransEditor.exe"), "default");
            this.Cursor = Cursors.Arrow;
        }
    }
}
