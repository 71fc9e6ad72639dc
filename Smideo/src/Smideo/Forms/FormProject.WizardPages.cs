/*
 * Drives the project wizard of this form. The page-change handler decides which page is actually
 * shown: it skips the cutting page when no video is ticked and blocks the audio page while a
 * conversion runs. The content library tree is built once from the user's video, picture and audio
 * folders plus the content registry. Ticks in that tree feed the cutting page's used-videos tree
 * and, going forward, the sequence page's toolbox groups (index 0 videos, index 1 pictures). Long
 * steps go through setWorking, which locks every page and shows progress. Finishing checks limits,
 * saves the project and passes it to the progress dialog that builds the video.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Web;
using AbLiteRegistration;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraWizard;
using Smideo.Content;
using Smideo.Helpers;
using Smideo.Properties;
using System.Runtime.InteropServices;
using AbUpdater;
using WMPLib;
using DevExpress.Utils;

namespace Smideo.Forms
{
    /// <summary>
    /// This class represents the main form for the creation of videos
    /// out of content files
    /// </summary>
    public partial class FormProject : Form
    {

        #region Video Sequence

        /// <summary>
        /// Adds what the user picks in the add-content dialog to the toolbox groups: videos go to
        /// group 0 with one sub-item per chunk, and anything else is handled as a picture in group
        /// 1. A picture can also go straight into the sequence panel when the dialog asks for it.
        /// An item already in a group is only expanded and focused, not added twice. Any exception
        /// is reported in one message box.
        /// </summary>
        private void addContentToProjectPane(object sender, EventArgs e)
        {
            try
            {
                axWMP.URL = null;
                // The dialog is opened on the folder that holds the project file.
                FormAddContent dlg = new FormAddContent(Path.GetDirectoryName(m_strProjectFile));
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    bool f;
                    foreach (ContentFile contentFile in dlg.SelectedContents)
                    {
                        // f marks a duplicate and is reset for every selected item, so a match for
                        // one item does not suppress the next.
                        f = false;

                        if (contentFile.Type == "video")
                        {
                            ContentVideoFile cnFile = (ContentVideoFile)contentFile;
                            #region search for existing video in videos toolbox
                            foreach (ToolboxItem item in m_tbgGroups[0].Controls)
                            {
                                ContentVideoFile existingVideo = (ContentVideoFile)item.Tag;
                                // A video only counts as present when both file name and chunk
                                // size match, so the same file with chunk size 10 and with chunk
                                // size 20 gets two toolbox entries.
                                if (existingVideo.FileName == cnFile.FileName && existingVideo.ChunkSize == cnFile.ChunkSize)
                                {
                                    m_tbgGroups[0].Expand();
                                    item.Focus();
                                    f = true;
                                    break;
                                }
                            }
                            #endregion search for existing video in videos toolbox
                            if (!f)
                            {
                                // Level 0 is the file entry and level 1 its chunks, so every chunk
                                // hangs as its own sub-item beneath the file.
                                ToolboxItem toolboxMediaItem = new ToolboxItem(toolboxContent, 0);
                                toolboxMediaItem.Image = cnFile.Image;
                                toolboxMediaItem.Text = cnFile.Name;
                                toolboxMediaItem.Tag = cnFile;
                                foreach (ContentVideoChunk cnChunk in cnFile.Chunks)
                                {
                                    ToolboxItem toolboxChunkItem = new ToolboxItem(toolboxContent, 1);
                                    toolboxChunkItem.Image = cnChunk.Image;
                                    toolboxChunkItem.Text = cnChunk.Name;
                                    toolboxChunkItem.Tag = cnChunk;
                                    toolboxMediaItem.AddSubItem(toolboxChunkItem);
                                }
                                m_tbgGroups[0].AddItem(toolboxMediaItem);
                                m_tbgGroups[0].Expand();
                                toolboxMediaItem.Expand();
                                toolboxMediaItem.Focus();
                            }
                        }
                        else
                        {
                            if (dlg.AddSelectedToProject)
                            {
                                // The panel gets a new ContentPictureFile built from the selected
                                // one; the selected object stays as the toolbox tag, and the
                                // button's Tag carries the new one.
                                ContentFile newCn = new ContentPictureFile((ContentPictureFile)contentFile);
                                Button imagePresenter = PlayContentPanel.AddItem(newCn.Name, newCn.Image, false);
                                imagePresenter.Tag = newCn;
                                imagePresenter.Focus();
                                toolTip1.SetToolTip(imagePresenter, Globals.Language.GetEntry("Picture") + ": " + Path.GetFileName(newCn.FileName));
                            }
                            #region search for existing picture in pictures toolbox
                            // The panel insertion above happens whether or not the picture already
                            // sits in the toolbox; only the toolbox entry is deduplicated, and by
                            // file name alone.
                            foreach (ToolboxItem item in m_tbgGroups[1].Controls)
                            {
                                ContentFile existingFile = (ContentFile)item.Tag;
                                if (existingFile.FileName == contentFile.FileName)
                                {
                                    m_tbgGroups[1].Expand();
                                    item.Focus();
                                    f = true;
                                    break;
                                }
                            }
                            #endregion search for existing picture in pictures toolbox
                            if (!f)
                            {
                                ContentPictureFile cnFile = (ContentPictureFile)contentFile;
                                ToolboxItem toolboxItem = new ToolboxItem(toolboxContent, 0);
                                toolboxItem.Image = cnFile.Image;
                                toolboxItem.Text = cnFile.Name;
                                toolboxItem.Tag = cnFile;
                                m_tbgGroups[1].AddItem(toolboxItem);
                                m_tbgGroups[1].Expand();
                                toolboxItem.Focus();
                            }
                        }
                    }
                }
                // The dialog is closed and disposed on every path that does not throw, whether the
                // user confirmed or not.
                dlg.Close();
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globals.Language.GetEntry("Error0023") + " " + ex.Message + " " + ex.StackTrace, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Wizard Page 1

        private void commandLinkRecordaudio_Click(Object sender, EventArgs e)
        {
            // Both the command link and the picture run the narrate button's handler with
            // btnNarrate as sender, so the handler sees the same source as a real click on that
            // button.
            btnNarrate_Click(btnNarrate, e);
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            btnNarrate_Click(btnNarrate, e);
        }

        #endregion

        #region Wizard Page2.1

        private void commandLinkAddMoreAudioFiles_Click(object sender, EventArgs e)
        {
            // The audio tree's selection handler runs with the link as sender and no event data
            // before the wizard moves to the content library page.
            tvAudioContent_AfterSelect(sender, null);
            wizardControl1.SelectedPage = wizardPageContentLibrary;
        }

        private void commandLinkAddMusicToSmideo_Click(object sender, EventArgs e)
        {
            // Adding music goes through the same path as a double-click in the audio tree.
            tvAudioContent_DoubleClick(sender, e);
        }



        #endregion

        #region Wizard Page3

        #region Wizard Logic

        /// <summary>
        /// Runs before every page switch: it stops all previews, prepares the target page and may
        /// redirect the switch by changing e.Page or stop it by setting e.Cancel. The
        /// skipRecalculationAfterContentLibraryPage flag, set when going back to the library, keeps
        /// the sequence page from being rebuilt by FillSequenceOrderPage on the way forward again.
        /// Errors are shown in a message box.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            try
            {

                //Make sure previews stop playing preview 
                if ((string)btnPlayVideo.Tag == "Play")
                {
                    // The click handler is run with its own button as sender, so it toggles that
                    // running preview.
                    btnPlayVideo_Click(btnPlayVideo, System.EventArgs.Empty);
                }

                // Tag "Play" goes with the stop image: the preview is playing.
                if ((string)btnPlayVideoContent.Tag == "Play")
                {
                    btnPlayVideoContent_Click(btnPlayVideoContent, System.EventArgs.Empty);
                }
                // Both embedded players are paused regardless of the button states.
                this.axWMP.Ctlcontrols.pause();

                this.axWindowsMediaPlayer1.Ctlcontrols.pause();

                //Make sure previews stop playing audio preview 
                if ((string)btnPlayAudioSequence.Tag != "Play")
                {
                    // The audio buttons are checked the other way round: their handler is called
                    // whenever the tag differs from "Play", with null event data.
                    btnPlayAudioSequence_Click(btnPlayAudioSequence, null);
                }

                if ((string)btnPlaySelectedAudio.Tag != "Play")
                {
                    btnPlaySelectedAudio_Click(btnPlaySelectedAudio, null);
                }

                //Init pages etc
                if (e.Page == wizardPageContentLibrary)
                {
                    // The tree is filled only once; libraryInitialized is set at the end of a fill
                    // that did not throw, so an exception there leaves it false and the next visit
                    // tries again.
                    if (!libraryInitialized)
                    {
                        FillContentLibraryTree();
                    }
                    // Nothing is selected after this, so the tick, delete and open-location
                    // buttons are disabled and switched to their grey images to match.
                    tvContentLibrary.SelectedNode = null;
                    pictureBox8.Enabled = false;
                    btnDeleteContent2.Enabled = false;
                    pictureBoxOpenLocation.Enabled = false;
                    pictureBox8.Image = Resources.Tick_64grey;
                    btnDeleteContent2.Image = Resources.Delete_64grey;
                    pictureBoxOpenLocation.Image = Resources.open_locationgrey;

                    // Coming back from a later page marks the later pages as not needing a
                    // rebuild.
                    if (e.Direction == DevExpress.XtraWizard.Direction.Backward)
                    {
                        skipRecalculationAfterContentLibraryPage = true;
                    }
                }
                else if (e.Page == wizardPageChuncking)
                {
                    // ShowChunkingPage returns false when no video is available; the cutting page
                    // is then skipped in the direction of travel.
                    if (!ShowChunkingPage())
                    {
                        if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                        {
                            // Going forward, the sequence page is shown instead and filled here,
                            // since the sequence branch below does not run in this call for a
                            // redirected page.
                            e.Page = wizardPageVideoSequence;
                            if (!skipRecalculationAfterContentLibraryPage)
                            {
                                FillSequenceOrderPage(true);
                            }
                        }
                        else
                        {
                            // Going back skips past the cutting page to the library and marks the
                            // later pages as not needing a rebuild.
                            e.Page = wizardPageContentLibrary;
                            skipRecalculationAfterContentLibraryPage = true;
                        }
                    }
                }
                else if (e.Page == wizardPageVideoSequence)
                {

                    // Leaving the cutting page with chunkedFiles at 0 calls ignoreChuncking and
                    // cancels the switch, so the wizard stays where it is.
                    if (e.PrevPage == wizardPageChuncking && chunkedFiles == 0)
                    {
                        ignoreChuncking();
                        e.Cancel = true;
                        return;
                    }

                    if (!skipRecalculationAfterContentLibraryPage)
                    {
                        // FillSequenceOrderPage only does work for a forward switch; with false it
                        // returns without touching the toolbox.
                        FillSequenceOrderPage(e.Direction == DevExpress.XtraWizard.Direction.Forward);
                    }
                }
                else if (e.Page == wizardPageAudioArrangement)
                {
                    // A non-zero converterLock means a conversion is still running; the wizard is
                    // sent to the sequence page instead, and
                    // triedAccessingBeforeConversionFisished records the attempt.
                    if (converterLock != 0)
                    {
                        e.Page = wizardPageVideoSequence;
                        triedAccessingBeforeConversionFisished = true;
                        MessageBox.Show(Globals.Language.GetEntry("plsWaitForConverter"));
                    }
                    else
                    {
                        // The audio tree and arrangement panel are rebuilt on every entry, and the
                        // controls that act on a selected audio item start disabled because
                        // nothing is selected yet.
                        FillAudioTree();
                        FillManageAudioPanel();
                        btnPlaySelectedAudio.Enabled = false;

                        commandLinkTestMusic.Enabled = false;
                        commandLinkAddMusicToSmideo.Enabled = false;
                        pictureBoxUseAudio.Enabled = false;
                        pictureBoxUseAudio.Enabled = false;
                    }
                }
                // Next is evaluated for the page finally chosen, which may differ from the one
                // first requested.
                checkIfNextButtonIsActive(e.Page);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globals.Language.GetEntry("Error0020") + " " + ex.Message + " " + ex.StackTrace, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region speichertrick
        /// <summary>
        /// Win32 call; passing -1 for both sizes asks Windows to remove as many pages as possible
        /// from the process working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Guards against re-entry, so a call made while one is running returns at once.
        /// </summary>
        private bool speichertrick_lock = false;
        /// <summary>
        /// Forces a garbage collection, then trims the working set; a failing trim is reported with
        /// the last Win32 error code. setWorking calls it before and after each long step, and
        /// GenerateVideo calls it before the video dialog opens.
        /// </summary>
        private void speichertrick()
        {
            try
            {
                if (speichertrick_lock)
                    return;
                speichertrick_lock = true;
                GC.Collect();

                bool success = SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                if (!success)
                {
                    MessageBox.Show(string.Format("SetProcessWorkingSetSize: {0}", Marshal.GetLastWin32Error()));
                }
            }
            catch (ThreadAbortException)
            {

            }
            finally
            {
                // The lock is released on every path, including a swallowed ThreadAbortException,
                // so later calls are not blocked.
                speichertrick_lock = false;
            }

        }
        #endregion

        /// <summary>
        /// Sets AllowNext only for the library and sequence pages; any other page keeps whatever
        /// AllowNext it already had.
        /// </summary>
        private void checkIfNextButtonIsActive(BaseWizardPage page)
        {
            if (page == wizardPageContentLibrary)
            {
                // Moving on needs at least one ticked video or picture; a count of 0 disables
                // Next.
                page.AllowNext = tickedVideosAndPictures > 0;
            }
            else if (page == wizardPageChuncking)
            {
                //Page may not load chuncks yet

            }
            else if (page == wizardPageVideoSequence)
            {
                // The sequence page needs at least one item in the panel before Next is allowed.
                page.AllowNext = PlayContentPanel.CountItems() > 0;
            }
        }

        #endregion

        #region Content Library

        /// <summary>
        /// Builds three root nodes, one per media type, each with a child for every sub-folder of
        /// that type's library path. Each such child holds the folder's supported files and the
        /// registry entries of that category. Image indices are i*2 for folders and i*2+1 for
        /// files, e.g. pictures (i=1) use 2 and 3. Files that cannot be read are collected and
        /// listed in one message at the end.
        /// </summary>
        private void FillContentLibraryTree()
        {
            try
            {
                List<String> failedFiles = new List<string>();
                String[] rootLabels = new String[] { Globals.Language.GetEntry("Options.Video"), Globals.Language.GetEntry("Options.Pictures"), Globals.Language.GetEntry("Options.Audio") };
                String[] supportedFormats = new String[] { Resources.strSupportedVideoFormats, Resources.strSupportedImageFormats, Resources.strSupportedAudioFormats };
                TreeNode youtubetreenode = null;
                // Index order matters: 0 video, 1 pictures, 2 audio, matching rootLabels,
                // supportedFormats and the image indices.
                for (int i = 0; i < rootLabels.Length; i++)
                {
                    string destFolder = String.Empty;
                    MediaType destMedia = MediaType.NotSupported;
                    switch (i)
                    {
                        case 0:
                            destFolder = Globals.AppSettings.UserVideoLibraryPath;
                            destMedia = MediaType.Video;
                            break;
                        case 1:
                            destFolder = Globals.AppSettings.UserPicturesLibraryPath;
                            destMedia = MediaType.Picture;
                            break;
                        case 2:
                            destFolder = Globals.AppSettings.UserAudioLibraryPath;
                            destMedia = MediaType.Audio;
                            break;
                    }

                    // The root key is the media type name, so other methods find it with
                    // MediaType.X.ToString() whatever the language; only the displayed text is the
                    // localized label.
                    TreeNode rootNode = tvContentLibrary.Nodes.Add(destMedia.ToString(), rootLabels[i], i * 2, i * 2);
                    // The root tag joins the library folder and the localized label; no folder of
                    // that name is checked or created here.
                    rootNode.Tag = destFolder + "\\" + rootLabels[i];

                    String rootLabel = rootLabels[i];
                    // Only first-level sub-folders become categories; files directly in the
                    // library folder and deeper folders are not listed.
                    string[] subFolders = Directory.GetDirectories(destFolder);
                    foreach (String directory in subFolders)
                    {
                        String shortName = Path.GetFileName(directory);
                        // Category keys join the media type and folder name, e.g. Video and
                        // Holiday give "VideoHoliday".
                        TreeNode node = rootNode.Nodes.Add(destMedia + shortName, shortName, i * 2, i * 2);
                        node.Tag = directory;
                        String[] files = Directory.GetFiles(directory);
                        foreach (String file in files)
                        {
                            // The extension without its dot is searched as a substring of the
                            // format string; a file without an extension is skipped before
                            // Substring(1) is taken.
                            if (!String.IsNullOrEmpty(Path.GetExtension(file)) && supportedFormats[i].Contains(Path.GetExtension(file).Substring(1)))
                            {
                                try
                                {
                                    // A file whose MediaFileInfo cannot be built is left out of
                                    // the tree and listed in the message at the end.
                                    MediaFileInfo mediaFile = new MediaFileInfo(file, shortName);
                                    // File nodes are keyed by full path, which ShowChunkingPage
                                    // relies on to add each video only once.
                                    TreeNode fileNode = node.Nodes.Add(file, Path.GetFileName(file), (i * 2) + 1, (i * 2) + 1);
                                    fileNode.Tag = mediaFile;
                                    // Node and info point at each other, so either can be reached
                                    // from the other.
                                    mediaFile.TreeNodeReference = fileNode;
                                    tickContentLibraryMediaInLoadedProject(fileNode);
                                }
                                catch (Exception)
                                {
                                    failedFiles.Add(file);
                                }
                            }
                        }

                        // Media registered for this category in the content registry are listed
                        // too, keyed by their stored path.
                        List<MediaFileInfo> registryMedia = Globals.ContentRegistry.GetTypedMediaFromCategory(destMedia, shortName);

                        foreach (MediaFileInfo registryMediaFile in registryMedia)
                        {
                            TreeNode fileNode = node.Nodes.Add(registryMediaFile.Path, Path.GetFileName(registryMediaFile.Path), (i * 2) + 1, (i * 2) + 1);
                            registryMediaFile.TreeNodeReference = fileNode;
                            fileNode.Tag = registryMediaFile;
                            tickContentLibraryMediaInLoadedProject(fileNode);
                        }

                        // The first video category named youtube, in any casing, also receives the
                        // files of the YouTube video folder from the settings.
                        if (youtubetreenode == null && destMedia == MediaType.Video && shortName.Equals("youtube", StringComparison.InvariantCultureIgnoreCase))
                        {
                            youtubetreenode = node;
                            files = Directory.GetFiles(Globals.AppSettings.UserVideoYoutubePath);
                            foreach (String file in files)
                            {
                                if (!String.IsNullOrEmpty(Path.GetExtension(file)) && supportedFormats[i].Contains(Path.GetExtension(file).Substring(1)))
                                {
                                    try
                                    {
                                        MediaFileInfo mediaFile = new MediaFileInfo(file, shortName);
                                        TreeNode fileNode = youtubetreenode.Nodes.Add(file, Path.GetFileName(file), (i * 2) + 1, (i * 2) + 1);
                                        fileNode.Tag = mediaFile;
                                        mediaFile.TreeNodeReference = fileNode;
                                        tickContentLibraryMediaInLoadedProject(fileNode);
                                    }
                                    catch (Exception)
                                    {
                                        failedFiles.Add(file);
                                    }
                                }
                            }
                        }
                    }
                    // addContentFromRegistry runs once per root, after that root's categories are
                    // built.
                    addContentFromRegistry(rootNode, rootLabel, destMedia);
                    // After the video pass youtubetreenode is always set, either found above or
                    // created here, so this block only runs on the first iteration; the picture
                    // and audio roots never get a YouTube node.
                    if (youtubetreenode == null)
                    {
                        string defaultfoldlername = "YouTube";
                        youtubetreenode = rootNode.Nodes.Add("videoyoutube", defaultfoldlername, Constants.PictureIndexVideoFolder, Constants.PictureIndexVideoFolder);
                        // The folder is created when missing, so GetFiles below does not throw.
                        if (!Directory.Exists(Globals.AppSettings.UserVideoYoutubePath))
                        {
                            Directory.CreateDirectory(Globals.AppSettings.UserVideoYoutubePath);
                        }
                        String[] files = Directory.GetFiles(Globals.AppSettings.UserVideoYoutubePath);
                        foreach (String file in files)
                        {
                            if (!String.IsNullOrEmpty(Path.GetExtension(file)) && supportedFormats[i].Contains(Path.GetExtension(file).Substring(1)))
                            {
                                try
                                {
                                    MediaFileInfo mediaFile = new MediaFileInfo(file, defaultfoldlername);
                                    TreeNode fileNode = youtubetreenode.Nodes.Add(file, Path.GetFileName(file), (i * 2) + 1, (i * 2) + 1);
                                    fileNode.Tag = mediaFile;
                                    mediaFile.TreeNodeReference = fileNode;
                                    tickContentLibraryMediaInLoadedProject(fileNode);
                                }
                                catch (Exception)
                                {
                                    failedFiles.Add(file);
                                }
                            }
                        }
                    }
                    rootNode.Expand();

                }
                // All failures are shown once, after every root is built, with each path on its
                // own line after a blank line.
                if (failedFiles.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine();
                    sb.AppendLine();
                    foreach (String filepath in failedFiles)
                    {
                        sb.AppendLine(filepath);
                    }
                    MessageBox.Show(Globals.Language.GetEntry("mediafilebrokenortooshort") + sb.ToString(), Globals.Language.GetEntry("error"));
                }
                libraryInitialized = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(Globals.Language.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ticks a library node when its path is in tempListLoadedPaths; while that list is null
        /// nothing changes. The parent category is expanded so the ticked file is visible.
        /// </summary>
        private void tickContentLibraryMediaInLoadedProject(TreeNode node)
        {
            if (tempListLoadedPaths == null)
            {
                return;
            }
            MediaFileInfo nodeMeta = (MediaFileInfo)node.Tag;
            if (tempListLoadedPaths.Contains(nodeMeta.Path))
            {
                tickedVideosAndPicturesIncrease(node);
                node.Parent.Expand();
            }
        }


        #endregion
        #region Cutting videos
        /// <summary>
        /// Returns whether any video is available for cutting. When chunkingPageDirty is set, it
        /// resets the cut state of the old entries, clears the used-videos tree and the chunking
        /// toolbox, and rebuilds the tree from the ticked nodes of every video category. Otherwise
        /// it only reports whether the tree already has entries.
        /// </summary>
        private bool ShowChunkingPage()
        {
            // Without a rebuild, the answer is just whether the tree already holds nodes.
            bool hasVideos = (treeViewUsedVideos.Nodes.Count > 0);
            if (treeViewUsedVideos.SelectedNode == null)
            {
                groupBoxChunkControls.Enabled = false;
            }

            //Refill the used-videos tree and reset the chunking toolbox
            if (chunkingPageDirty)
            {
                foreach (TreeNode tnode in treeViewUsedVideos.Nodes)
                {
                    MediaFileInfo tag = (MediaFileInfo)tnode.Tag;
                    // Entries already cut fall back to added, so FillSequenceOrderPage no longer
                    // picks them up until they are cut again.
                    if (tag.State == MediaFileState.ContentFileAddedAndChunked)
                    {
                        tag.State = MediaFileState.ContentFileAdded;
                    }
                }
                treeViewUsedVideos.Nodes.Clear();
                ResetChunkingToolbox();
                // The list is rebuilt from the ticked videos below, so the count taken above no
                // longer holds.
                hasVideos = false;

                String defaultVideoNodeName = Globals.Language.GetEntry("Options.Video");
                // The TreeNodeCollection string indexer looks up the node key, which
                // FillContentLibraryTree set to the media type name, not the label. If the label
                // finds nothing, "video" is used, which matches the "Video" key because key lookup
                // ignores case.
                TreeNode tempDefaultVideoNode = tvContentLibrary.Nodes[defaultVideoNodeName];
                if (tempDefaultVideoNode == null)
                {
                    defaultVideoNodeName = "video";
                }
                tempDefaultVideoNode = tvContentLibrary.Nodes[defaultVideoNodeName];
                // Only nodes two levels down (root, category, file) are checked, and a file counts
                // as ticked when its image index is the tick icon.
                foreach (TreeNode category in tvContentLibrary.Nodes[defaultVideoNodeName].Nodes)
                {
                    if (category.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in category.Nodes)
                        {
                            if (node.ImageIndex == Constants.PictureIndexTick)
                            {
                                hasVideos = true;
                                // Node names are full file paths, so a video ticked in two
                                // categories is added once.
                                if (!treeViewUsedVideos.Nodes.ContainsKey(node.Name))
                                {
                                    MediaFileInfo videoInfo = (MediaFileInfo)node.Tag;

                                    // The copy gets the tag set explicitly, a cross icon, and an
                                    // arrow as its selected icon.
                                    TreeNode nodeToAdd = (TreeNode)node.Clone();
                                    nodeToAdd.Tag = videoInfo;
                                    nodeToAdd.ImageIndex = Constants.PictureIndexX;
                                    nodeToAdd.SelectedImageIndex = Constants.PictureIndexArrowRight;

                                    commandLinkChunckSelected.Text = Globals.Language.GetEntry("project.labels.cuttopieces.text");
                                    commandLinkChunckSelected.Description = Globals.Language.GetEntry("project.labels.cuttopieces.description");

                                    treeViewUsedVideos.Nodes.Add(nodeToAdd);
                                    TreeNodeChunkArrowSetter(nodeToAdd);
                                }
                            }
                        }
                    }
                }

                // Cleared so the next visit keeps the built tree until something marks it dirty
                // again.
                chunkingPageDirty = false;
            }
            return hasVideos;
        }


        /// <summary>
        /// Builds a level-0 toolbox item showing the picture's image and name; the caller sets Tag.
        /// </summary>
        private ToolboxItem CreateToolboxPictureItemFor(Toolbox toolbox, ContentPictureFile cnPicture)
        {
            ToolboxItem toolboxPictureItem = new ToolboxItem(toolbox, 0);
            toolboxPictureItem.Image = cnPicture.Image;
            toolboxPictureItem.Text = cnPicture.Name;
            return toolboxPictureItem;
        }
        #endregion
        #region Wizard Page 3.1

        /// <summary>
        /// Rebuilds the sequence page's two toolbox groups, but only when moving forward; a
        /// backward switch leaves them as they are. Videos come from the used-videos tree and only
        /// once cut. Pictures come from every ticked node under the picture root of the library
        /// tree.
        /// </summary>
        private void FillSequenceOrderPage(bool directionForward)
        {
            if (directionForward)
            {
                //The chunking page will overwrite everything to be new
                this.m_tbgGroups[0].Controls.Clear();
                // setWorking(true) locks every page and shows the wait bar and picture while the
                // groups are built.
                setWorking(true);
                // The pages are unlocked again even when a group cannot be built.
                try
                {
                    #region add used videos
                    if (this.treeViewUsedVideos != null && this.treeViewUsedVideos.Nodes != null)
                    {
                        foreach (TreeNode tnode in this.treeViewUsedVideos.Nodes)
                        {
                            MediaFileInfo tinfo = (MediaFileInfo)tnode.Tag;
                            // Uncut videos are left out; they only reach the toolbox through the
                            // cutting page.
                            if (tinfo.State == MediaFileState.ContentFileAddedAndChunked)
                            {
                                ToolboxItem toolboxVideoItem = this.CreateToolboxVideoItemFor(toolboxContent, (ContentVideoFile)tinfo.ContentFile);
                                toolboxVideoItem.Tag = tinfo.ContentFile;

                                this.m_tbgGroups[0].AddItem(toolboxVideoItem);


                                // Videos with at most four chunks are shown expanded and larger
                                // ones collapsed, e.g. 4 chunks open and 5 closed.
                                if (tinfo.ChunkNumber <= 4)
                                {
                                    toolboxVideoItem.Expand();
                                }
                                else
                                {
                                    toolboxVideoItem.Collapse();
                                }

                                this.m_tbgGroups[0].Expand();
                                // The layout is recalculated after each video is added.
                                this.m_tbgGroups[0].RecalculateLayout();
                            }
                        }
                    }

                    #endregion
                    #region add used pictures

                    // The picture group is emptied here, so its content is rebuilt entirely from
                    // the current ticks.
                    this.m_tbgGroups[1].Controls.Clear();
                    //Foreach category
                    foreach (TreeNode category in tvContentLibrary.Nodes[MediaType.Picture.ToString()].Nodes)
                    {

                        //Draws Progressbar
                        int all = category.Nodes.Count;
                        int current = 1;

                        // The bar is rescaled for each category: Maximum becomes that category's
                        // node count, so progress restarts with every category.
                        waitProgressBar.Minimum = 0;
                        waitProgressBar.Maximum = all;


                        if (all > 0)
                        {
                            foreach (TreeNode node in category.Nodes)
                            {
                                MediaFileInfo mediaFile = (MediaFileInfo)node.Tag;
                                if (node.ImageIndex == Constants.PictureIndexTick)
                                {
                                    ContentPictureFile file;
                                    // The ContentPictureFile is created once and stored on the
                                    // MediaFileInfo, so later rebuilds reuse the same object.
                                    if (mediaFile.ContentFile == null)
                                    {
                                        file = new ContentPictureFile(mediaFile.Path);
                                        mediaFile.ContentFile = file;
                                    }
                                    else
                                    {
                                        file = (ContentPictureFile)mediaFile.ContentFile;
                                    }
                                    // DoEvents lets the form repaint and the bar update while
                                    // pictures load inside this event handler.
                                    System.Windows.Forms.Application.DoEvents();
                                    ToolboxItem toolboxPictureItem = this.CreateToolboxPictureItemFor(this.toolboxContent, file);
                                    toolboxPictureItem.Tag = file;
                                    this.m_tbgGroups[1].AddItem(toolboxPictureItem);


                                }

                                // Progress is reported only while current < all, and current is
                                // then increased: with three nodes the bar receives 1 and then 2.
                                if (current < all)
                                {
                                    setWorking(current++);
                                }
                                System.Windows.Forms.Application.DoEvents();

                            }
                        }
                    }
                    #endregion
                    this.m_tbgGroups[1].Expand();
                    this.m_tbgGroups[1].RecalculateLayout();
                }
                finally
                {
                    setWorking(false);
                }
            }
        }

        /// <summary>
        /// Sets the progress bar value clamped to Minimum and Maximum, because ProgressBar.Value
        /// throws outside that range; e.g. 12 on a 0..10 bar shows 10. When invoke is required, the
        /// same steps run through Invoke on the form's thread.
        /// </summary>
        void setWorking(int i)
        {

            if (this.me.InvokeRequired)
            {
                this.Invoke(new ThreadStart(delegate
                {
                    if (i < this.waitProgressBar.Minimum)
                    {
                        this.waitProgressBar.Value = this.waitProgressBar.Minimum;
                        return;
                    }
                    if (i > this.waitProgressBar.Maximum)
                    {
                        this.waitProgressBar.Value = this.waitProgressBar.Maximum;
                        return;
                    }
                    this.waitProgressBar.Value = i;
                }));
            }
            else
            {
                if (i < this.waitProgressBar.Minimum)
                {
                    this.waitProgressBar.Value = this.waitProgressBar.Minimum;
                    return;
                }
                if (i > this.waitProgressBar.Maximum)
                {
                    this.waitProgressBar.Value = this.waitProgressBar.Maximum;
                    return;
                }
                this.waitProgressBar.Value = i;
            }
        }

        /// <summary>
        /// Locks or unlocks the whole wizard: next, back and cancel on every page, and every direct
        /// child control of each page. The wait bar and picture are shown during work, and
        /// speichertrick runs before locking and after unlocking.
        /// </summary>
        void setWorking(bool w)
        {
            if (w)
            {
                speichertrick();
            }
            waitProgressBar.Visible = w;
            for (int i = 0; i < wizardControl1.Pages.Count; i++)
            {
                BaseWizardPage page = wizardControl1.Pages[i];
                page.AllowNext = !w;
                page.AllowBack = !w;
                page.AllowCancel = !w;
                for (int b = 0; b < page.Controls.Count; b++)
                {
                    Control x = page.Controls[b];
                    x.Enabled = !w;
                }
            }
            // The wait picture stays enabled in both states; only its visibility follows w.
            waitPictureBox.Enabled = true;
            waitPictureBox.Visible = w;
            if (!w)
            {
                speichertrick();
            }
        }

        #endregion
        #region Wizard Page 4
        /// <summary>
        /// Checks the target path, saves the project and runs the progress dialog that builds the
        /// video from the saved project file. On success the form hides and the video is opened. On
        /// failure the output is removed and the error shown; unless the user cancelled, an
        /// exception is raised into the generic handler below, which shows a second message and
        /// opens a help page.
        /// </summary>
        private void GenerateVideo()
        {
            String strCheckVideoFile = txtTargetVideoFile.Text.Trim();
            #region filecheck
            // Built up front so the access-denied handler below can use it even before the dialog
            // exists.
            string lockmsg = string.Format(Globals.Language.GetEntry("VideoFileInUse"), Path.GetFileName(strCheckVideoFile));
            FormVideoCreationProgress dlg = null;
            try
            {
                DialogResult dr;
                if (File.Exists(strCheckVideoFile))
                {
                    dr = MessageBox.Show(Globals.Language.GetEntry("VideoFileExists"), Resources.strAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                    // If the file still exists right after Delete, it is taken as in use and
                    // generation stops.
                    File.Delete(strCheckVideoFile);
                    if (File.Exists(strCheckVideoFile))
                    {
                        MessageBox.Show(lockmsg, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                string directname = Path.GetDirectoryName(strCheckVideoFile);
                if (!Directory.Exists(directname))
                {
                    // The target folder is created when missing so the output can be written.
                    Directory.CreateDirectory(directname);
                }
                #endregion
                // The dialog reads the project from m_strProjectFile, so the project is saved
                // before the dialog is created.
                SaveProject();
                speichertrick();
                dlg = new FormVideoCreationProgress(m_strProjectFile);
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    this.Hide();
                    // The finished video opens in the default player; where none is registered
                    // (Mono without a desktop) it simply stays in its folder.
                    try
                    {
                        Process.Start(m_smideoProject.TargetFile);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
                else
                {
                    #region delete corrupted video files
                    if (File.Exists(m_smideoProject.TargetFile))
                    {
                        try
                        {
                            File.Delete(strCheckVideoFile);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            MessageBox.Show(lockmsg, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    #endregion
                    lockmsg = Globals.Language.GetEntry("VideoGenerationFailed");
                    // m_strLastError is appended only when not empty, giving the failure text
                    // followed by " - " and that error.
                    if (dlg.m_strLastError != string.Empty)
                    {
                        lockmsg += " - " + dlg.m_strLastError;
                    }
                    MessageBox.Show(lockmsg, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unless cancelled, this throw lands in the generic catch below, which shows
                    // Error0021 and tries to open the help address from the language entries.
                    if (!dlg.m_bCancel)
                        throw new Exception(lockmsg);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // The message is skipped when the dialog reports a cancel, and shown when the
                // failure came before the dialog existed.
                if (dlg == null || dlg.m_bCancel == false)
                {
                    MessageBox.Show(lockmsg, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return;
            }
            catch (Exception ex)
            {
                if (dlg == null || dlg.m_bCancel == false)
                {
                    MessageBox.Show(Globals.Language.GetEntry("Error0021") + " " + ex.Message + " " + ex.StackTrace, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        // The help address comes from a language entry; a failure to open it is
                        // ignored.
                        Process.Start(Globals.Language.GetEntry("Obrotia.MainURL/smideo.faq.php#codecs"));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Refuses to finish, keeping the wizard open through e.Cancel, when the sequence panel is
        /// empty, the resolution index is above 3 or the audio panel's total duration is above 640.
        /// Otherwise it generates the video.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            //Make sure the video has content
            if (this.PlayContentPanel.Controls.Count == 0)
            {
                MessageBox.Show(Globals.Language.GetEntry("MinimumVideoSequence"), Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            int selectedResolution = this.cmbTargetResolution.SelectedIndex;
            // Indices 0 to 3 pass; index 4 shows the resolution limit message and cancels.
            if (selectedResolution > 3)
            {
                MessageBox.Show(Globals.Language.GetEntry("MaximumResolutionFreeVersion"), Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            int duration = manageAudioPanel.TotalDuration;

            // 640 itself is allowed; 641 cancels.
            if (duration > 640)
            {
                MessageBox.Show(Globals.Language.GetEntry("MaximumDurationFreeVersion"), Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            //Start conversion process
            GenerateVideo();
        }
        #endregion

        #region Wizard mix part 2
        /// <summary>
        /// Values below 5 are raised to 5; the assignment fires this handler again, which then
        /// finds 5 and stops. NumericUpDown.Value throws ArgumentOutOfRangeException outside
        /// Minimum and Maximum, which is reported with the filetooshort message.
        /// </summary>
        private void numericUpDownChunkSizeSeconds_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDownChunkSizeSeconds.Value < 5)
                {
                    numericUpDownChunkSizeSeconds.Value = 5;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Globals.Language.GetEntry("filetooshort"));
                return;
            }

        }

        private void commandLink1_Click(object sender, EventArgs e)
        {
            // Jumps straight to the content library page.
            wizardControl1.SelectedPage = wizardPageContentLibrary;
        }







        #endregion

        private void commandLinkBuyButton_Click(object sender, EventArgs e)
        {

            // The buy screen opens modally over this form.
            BuyScreen buyscreen = new BuyScreen();
            buyscreen.ShowDialog(this);
        }

        #region conversion part 
        /// <summary>
        /// The lower-cased extension, with its dot, must be one of the entries of a list; a file
        /// without an extension is unsupported.
        /// </summary>
        private void ConvertFile(string filepath)
        {
            // The extension is lower-cased before the lookup, so "CLIP.AVI" matches ".avi"; the
            // video list is checked before the audio list.
            String supportedConversionVideo = ".asf;.avi;.bfi;.gxf;.iff;.rl2;.3gp;.avchd;.mxf;.ogg;.oma;.txd;.wtv;.mpeg;.mpg;.wmv;.flv;.divx;.mp4;.mov;.wmv3;.h.264;.mp4;.mts";
            String supportedConversionAudio = ".wav;.mp3;.wma;.aac;.mp1;.mp2";
            FormConvert frm;
            string extension = System.IO.Path.GetExtension(filepath);
            if (Array.IndexOf(supportedConversionVideo.Split(';'), extension.ToLower()) >= 0)
            {
                frm = new FormConvert(MediaType.Video);
            }
            else if (Array.IndexOf(supportedConversionAudio.Split(';'), extension.ToLower()) >= 0)
            {
                frm = new FormConvert(MediaType.Audio);
            }
            else
            {
                MessageBox.Show(Globals.Language.GetEntry("FileIsUnsupported"));
                return;
            }

            // The dialog gets the source path; after it closes it supplies the converted path,
            // whether the result is in the provided library, and the chosen category.
            frm.tobeconvertedfilepath = filepath;
            frm.ShowDialog(this);
            MediaFileInfo media = null;
            try
            {
                // A null result path or a file that does not exist is turned into an exception and
                // reported with the ConversionDidntWork message.
                if (frm.convertedfilepath != null && File.Exists(frm.convertedfilepath))
                {
                    media = new MediaFileInfo(frm.convertedfilepath);
                    if (media.MediaType == MediaType.Video)
                    {
                        // Only videos get a media detector before being placed into the tree.
                        media.CreateMediaDetector();
                    }


                }
                else
                {
                    throw new Exception(Globals.Language.GetEntry("YouNeedToChooseAFileToConvert"));
                }
                media.IsInContentLibraryFolder = frm.InProvidedLibrary;
                // The converted file goes into the library tree under the category picked in the
                // dialog.
                this.PlaceNewMediaFileIntoTree(media, frm.ChosenCategory, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globals.Language.GetEntry("ConversionDidntWork") + " " + ex.Message);
            }

        }

        #endregion

        /// <summary>
        /// Applies the same lower bound of 5 as the value-changed handler when the control is
        /// validated. The cast truncates, so 4.9 becomes 4 and is raised to 5. Exceptions are
        /// swallowed and e.Cancel is never set, so focus can always leave the control.
        /// </summary>
        private void numericUpDownChunkSizeSeconds_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                NumericUpDown nu = sender as NumericUpDown;
                if (nu != null)
                {
                    int value = (int)nu.Value;
                    if (value < 5)
                    {
                        nu.Value = 5;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

    }
}
