/*
 * Handles the content library page and the chunking page of the project wizard. In
 * tvContentLibrary, level 1 nodes are categories whose Tag is a folder path string or null, and
 * level 2 nodes hold a MediaFileInfo. tickedVideosAndPicturesIncrease and
 * tickedVideosAndPicturesDecrease keep the tick icon, the used-file count, the Next button and
 * chunkingPageDirty in step. On the chunking page, the selected used video drives the size and
 * count controls, and ChunkMediaFile toggles chunking: it builds pieces on a thread pool thread
 * and then adds them to toolboxGroups[0]. Deletes from disk first clear the picture box and the
 * player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using GaldaDex;
using GaldaDex.Controls;
using Smideo.Content;
using Smideo.Helpers;
using Smideo.Properties;
using Vista_Api;


namespace Smideo.Forms
{
    public partial class FormProject : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works on tvContentLibrary.SelectedNode rather than on a passed node, so
        /// DontUseOrRemoveFileForNode can reuse it only for the node that is currently selected.
        /// Categories are removed only when empty. Links are removed only from the registry. Files
        /// are deleted from disk after a confirmation.
        /// </summary>
        private void btnDeleteContent_Click_ContentLib(object sender, EventArgs e)
        {
            TreeNode n = this.tvContentLibrary.SelectedNode;

            // Level 0 is the root, and a node without a parent is treated the same way, so neither
            // can be deleted here.
            if (n == null || n.Parent == null || n.Level == 0)
            {
                // n is a root node
                return;
            }

            // Level 1 is a category. It can be deleted only when it has no child files. A category
            // tagged with a folder path also deletes that folder from disk, when it is empty.
            if (n.Level == 1)
            {
                // this node refers to a folder.
                if (n.Tag != null)
                {
                    // A category that still shows child nodes is refused before the disk is
                    // touched.
                    if (n.Nodes.Count > 0)
                    {
                        MessageBox.Show(Globals.Language.GetEntry("canOnlyDeleteCategoryIfNoFiles"));
                        return;
                    }
                    else
                    {
                        // When the folder is already gone from disk, nothing is removed and the
                        // node stays in the tree.
                        DirectoryInfo di = new DirectoryInfo((string)n.Tag);
                        if (di.Exists)
                        {
                            // The folder may hold files that the tree does not show; only an
                            // empty one is deleted.
                            if (di.GetFileSystemInfos().Length > 0)
                            {
                                MessageBox.Show(Globals.Language.GetEntry("canOnlyDeleteCategoryIfNoFiles"));
                                return;
                            }
                            // DirectoryInfo.Delete without the recursive flag removes only an
                            // empty folder, which the check above has ensured. The node is removed
                            // only after the delete succeeds.
                            di.Delete();
                            n.Remove();
                            return;
                        }
                    }
                }
                else
                {
                    // A category without a folder Tag exists only in the tree, so removing the
                    // node is all there is to do.
                    if (n.Nodes.Count > 0)
                    {
                        MessageBox.Show(Globals.Language.GetEntry("canOnlyDeleteCategoryIfNoFiles"));
                        return;
                    }
                    else
                    {
                        n.Remove();
                        return;
                    }
                }
            }
            else
            {
                // This is just a single link or file that can be easily removed.
                // But careful, the user might remove a file that is in use in an effect!
                string path = ((MediaFileInfo)n.Tag).Path;
                // A path held in Globals.ContentRegistry is a link to a file elsewhere. For it,
                // only the registry entry is removed and the file itself is left alone.
                if (Globals.ContentRegistry.Contains(path))
                {
                    DialogResult result = MessageBox.Show(
                        Globals.Language.GetEntry("removeLinkFromLinks") +
                        path,
                        Resources.strAppName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The node leaves the tree only when the registry reports the path as
                        // removed, so tree and registry stay matched.
                        if (Globals.ContentRegistry.Remove(path))
                            n.Remove();
                    }
                }
                else
                {
                    // Delete file from file system 
                    try
                    {
                        string pathToDelete = ((MediaFileInfo)n.Tag).Path;
                        // Image index parity picks the branch. Even indices delete straight away.
                        // Odd ones, the parity UseFileInNode treats as not yet used, first release
                        // the preview in the picture box and the player.
                        if (n.ImageIndex % 2 == 0)
                        {
                            DialogResult result = MessageBox.Show(
                                Globals.Language.GetEntry("DeleteFile") + " " +
                                pathToDelete + "? " +
                                Globals.Language.GetEntry("Options.Sure"),
                                Globals.Language.GetEntry("DeleteFileFromFileSystem"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                try
                                {
                                    // If File.Delete throws, the error is shown and the node is
                                    // kept, so the tree still lists a file that is still on disk.
                                    File.Delete(pathToDelete);
                                    n.Remove();
                                }
                                catch(Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Resources.strAppName,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            // We need to release the file from the player before
                            // we can delete it ...
                            DialogResult result = MessageBox.Show(
                                Globals.Language.GetEntry("DeleteFile") + " " +
                                pathToDelete + "? " +
                                Globals.Language.GetEntry("Options.Sure"),
                                Globals.Language.GetEntry("DeleteFileFromFileSystem"),
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question);
                            // Only Yes deletes; No and Cancel both leave the file and the node
                            // untouched.
                            if (result == DialogResult.Yes)
                            {
                                try
                                {
                                    // The image in pbPicture is detached and disposed and the
                                    // player URL is cleared before deleting. Application.DoEvents
                                    // lets pending window messages run before File.Delete is
                                    // attempted.
                                    Image oldImage = pbPicture.Image;
                                    pbPicture.Image = null;
                                    if (oldImage != null)
                                    {
                                        oldImage.Dispose();
                                    }
                                    oldImage = null;
                                    axWindowsMediaPlayer1.URL = "";
                                    Application.DoEvents();
                                    File.Delete(pathToDelete);
                                    // This removes the same node that n was read from at the
                                    // start.
                                    tvContentLibrary.SelectedNode.Remove();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Resources.strAppName,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
            
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches anything thrown in this branch outside the two inner delete
                        // blocks and shows it after the download error text.
                        MessageBox.Show(Globals.Language.GetEntry("FormDownloadYT.Download.Error") +
                                        ex.Message, Resources.strAppName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the folder containing the selected node's path. A category's Tag is a folder path
        /// string, so its parent folder is opened. For a file node the string cast throws, and the
        /// catch reads MediaFileInfo.Path instead, opening the file's own folder. Example: a
        /// category tagged C:\Media\YouTube opens C:\Media.
        /// </summary>
        private void folderButton_Click(object sender, EventArgs e)
        {
            // Open windows explorer at current path ...
            try
            {
                if (this.tvContentLibrary.SelectedNode == null)
                {
                    return;
                }
                if (this.tvContentLibrary.SelectedNode.Parent == null)
                {
                    return;
                }

                string path = String.Empty;
                try
                {
                    path = (string)this.tvContentLibrary.SelectedNode.Tag;
                    path = Path.GetDirectoryName(path);
                }
                catch (Exception)
                {
                    path = ((MediaFileInfo)this.tvContentLibrary.SelectedNode.Tag).Path;
                    path = Path.GetDirectoryName(path);
                }

                // A category with a null Tag gives a null path, and Path.GetDirectoryName(null)
                // returns null, so this check skips opening anything.
                if (!String.IsNullOrEmpty(path))
                {
                    // Process.Start with a folder path lets the shell open it. Any failure,
                    // including a bad cast in the fallback, ends in the countopenfileorfolder
                    // message.
                    Process.Start(path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Globals.Language.GetEntry("countopenfileorfolder"));
            }
        }

        /// <summary>
        /// Shows FormAddContent for the user video library as a modal dialog. Its result is not
        /// read, and the tree is not refreshed here.
        /// </summary>
        private void buttonPlayAudioFromLibrary_Click(object sender, EventArgs e)
        {
            FormAddContent f = new FormAddContent(Globals.AppSettings.UserVideoLibraryPath);
            f.ShowDialog();
        }
    
        /// <summary>
        /// On a file node, ticks that single file. On a category, tickDirection 1 ticks every file,
        /// or only expands the category if it is collapsed.
        /// </summary>
        private void UseFile_Click(object sender, EventArgs e)
        {
            TreeNode n = this.tvContentLibrary.SelectedNode;

            if (n == null)
            {
                return;
            }
        
            if (n.Level == 2)
            {
                UseFileInNode(n);
            }
            else if (n.Level == 1)
            {
                // open/close all files
                addAllRemoveAll(n, 1);
            }
        }

        private void UseFileInNode(TreeNode node)
        {
            // An odd image index marks a file that is not yet used; nodes with even indices are
            // left unchanged.
            if (node != null && node.ImageIndex % 2 != 0)
            {
                // Is not already used (i.e. ticked icon)
                node.ImageIndex = Constants.PictureIndexTick;
                node.SelectedImageIndex = Constants.PictureIndexTick;

                tickedVideosAndPicturesIncrease(node);

            }
        }

        /// <summary>
        /// Marks a file as used: its state becomes LibraryPathAdded and its icon becomes the tick.
        /// Only pictures and videos change the tickedVideosAndPictures count and the Next button;
        /// other media types get only the new state and icon. The method does not check the current
        /// icon, so callers decide whether the node is unticked.
        /// </summary>
        private void tickedVideosAndPicturesIncrease(TreeNode node)
        {
            MediaFileInfo file = (MediaFileInfo)node.Tag;
            //only attach if it is a video/picture ...
            if (file.MediaType == MediaType.Picture || file.MediaType == MediaType.Video)
            {
                // Example: with two files ticked, ticking a third picture makes the count 3, keeps
                // Next enabled and sets labelChosenFiles to 3 followed by the localized label
                // text.
                this.tickedVideosAndPictures++;
                this.wizardPageContentLibrary.AllowNext = this.tickedVideosAndPictures > 0;
                this.labelChosenFiles.Text = this.tickedVideosAndPictures + " " +
                                             Globals.Language.GetEntry("project.labels.labelChosenFiles");
                if (file.MediaType == MediaType.Video)
                {
                    // Tell the chunking page that users has added some movies, so it needs refreshing
                    // Therefore, we mark chunking page dirty
                    this.chunkingPageDirty = true;
                }
                // The flag is cleared on every change to the counted set; ChunkMediaFile clears it
                // as well.
                skipRecalculationAfterContentLibraryPage = false;
            }
            file.State = MediaFileState.LibraryPathAdded;
        
            node.ImageIndex = Constants.PictureIndexTick;
            node.SelectedImageIndex = Constants.PictureIndexTick;
        }

        /// <summary>
        /// Reverses tickedVideosAndPicturesIncrease. For pictures and videos the count drops, and
        /// Next is disabled once it reaches 0. The state returns to LibraryPath and the icon to the
        /// one stored in the file. Like the increase, it relies on the caller to pass a node that
        /// is currently ticked.
        /// </summary>
        private void tickedVideosAndPicturesDecrease(TreeNode node)
        {
            MediaFileInfo file = (MediaFileInfo)node.Tag;
            //only detach if it is a video/picture ...
            if (file.MediaType == MediaType.Picture || file.MediaType == MediaType.Video)
            {
                this.tickedVideosAndPictures--;
                this.wizardPageContentLibrary.AllowNext = this.tickedVideosAndPictures > 0;
                this.labelChosenFiles.Text = this.tickedVideosAndPictures + " " +
                                             Globals.Language.GetEntry("project.labels.labelChosenFiles");
                if (file.MediaType == MediaType.Video)
                {
                    // Tell the chunking page that users has removed some movies, so it needs refreshing
                    // Therefore, we mark chunking page dirty
                    this.chunkingPageDirty = true;
                }
                skipRecalculationAfterContentLibraryPage = false;
            }
            file.State = MediaFileState.LibraryPath;
            // If we reset the file state we must make shure localization gets confirmed!
            file.Localize();
            // The restored icon comes from file.PictureIndexOriginal rather than a fixed index, so
            // each file type gets back its own icon.
            node.ImageIndex = file.PictureIndexOriginal;
            node.SelectedImageIndex = file.PictureIndexOriginal;
        }

        /// <summary>
        /// On a file node, unticks it, or deletes it if it is already unticked. On a category, an
        /// empty one is removed from the tree at once without touching disk; otherwise
        /// tickDirection -1 unticks its files.
        /// </summary>
        private void DontUseFileOrRemove_Click(object sender, EventArgs e)
        {
            TreeNode n = this.tvContentLibrary.SelectedNode;

            if (n == null)
            {
                return;
            }

            if (n.Level == 2)
            {
                DontUseOrRemoveFileForNode(n);
            }
            else if (n.Level == 1)
            {
                // IF there are no files at all, remove this category right away!
                if (n.Nodes == null || n.Nodes.Count == 0)
                {
                    // we can remove this node.
                    n.Remove();
                    return;
                }
                // open/close all files
                addAllRemoveAll(n, -1);
            }
        }

        /// <summary>
        /// A ticked node is only unticked. An unticked one goes to
        /// btnDeleteContent_Click_ContentLib, which acts on the selected node, not on the node
        /// passed here.
        /// </summary>
        private void DontUseOrRemoveFileForNode(TreeNode node)
        {
            if (node != null && node.ImageIndex == Constants.PictureIndexTick)
            {
                tickedVideosAndPicturesDecrease(node);
            }
            else
            {
                // It is unchecked, therefore we can remove it, if allowed ....
                btnDeleteContent_Click_ContentLib(null /*no sender*/, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Downloads a video through FormDownloadYT into the YouTube folder, creating that folder
        /// first if needed, and adds the result to the videoyoutube category. txtFileName is
        /// cleared first, so a cancelled dialog, an error flagged by the form or an exception
        /// leaves it empty, and nothing is added.
        /// </summary>
        private void commandLinYoutube_Click(object sender, EventArgs e)
        {
            DirectoryInfo dir = new DirectoryInfo(Globals.AppSettings.UserVideoYoutubePath);
            if (!dir.Exists)
            {
                dir.Create();
            }

            txtFileName = String.Empty;
            try
            {
                // The player URL is cleared and playback stopped before the download dialog opens.
                this.axWMP.URL = null;
                this.axWMP.Ctlcontrols.stop();
                FormDownloadYT f = new FormDownloadYT(Globals.AppSettings.UserVideoYoutubePath);
                if (f.ShowDialog() == DialogResult.OK && !f.errorOccurred)
                {
                    txtFileName = f.newfilename;
                }
            }
            catch (Exception ex)
            {
                // The error text includes the stack trace as well as the message.
                MessageBox.Show(
                    Globals.Language.GetEntry("Error0004") +
                    " " + ex.Message + " " + ex.StackTrace,
                    Resources.strAppName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            if (!String.IsNullOrEmpty(txtFileName))
            {
                AddNodeToMediaTreeManually("videoyoutube", "YouTube", txtFileName,
                                           Globals.AppSettings.UserVideoYoutubePath);
            }
        }

        /// <summary>
        /// Puts filePath into the category with key nodeKey. If no node anywhere in the tree has
        /// that key, the category is created under the first root node. The category Tag is set to
        /// pathToFolder even when the category already existed.
        /// </summary>
        private void AddNodeToMediaTreeManually(string nodeKey, string categoryName, string filePath, string pathToFolder)
        {
            TreeNode catNode = null;
            try
            {
                // Nodes.Find searches all levels and returns an empty array when the key is
                // missing. Indexing that array then throws, and the catch leaves catNode null.
                catNode = this.tvContentLibrary.Nodes.Find(nodeKey, true)[0];
            }
            catch (Exception)
            {
                // catnode = null. we catch this in the next statement!
            }

            // If the category does not exist, add it ....
            if (catNode == null)
            {
                // Last param is imageindex, which should ALWAYS BE 0 to be consistent
                catNode = this.tvContentLibrary.Nodes[0].Nodes.Add(nodeKey, categoryName, 0, 0);
            }
            if (catNode != null)
            {
                catNode.Tag = pathToFolder;
            }
            try
            {
                // If building the MediaFileInfo or placing it in the tree throws, the message goes
                // only to the console and the user sees nothing.
                MediaFileInfo mt = new MediaFileInfo(filePath);
                mt.Category = categoryName;
                this.PlaceNewMediaFileIntoTree(mt, categoryName, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Records a screencast into an .avi file chosen with a save dialog, then hands the file to
        /// AddFileToLibrary under the screencast category.
        /// </summary>
        private void btnCaptureScreen_Click(object sender, EventArgs e)
        {
            try
            {
                this.axWMP.URL = null;
                txtFileName = String.Empty;
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Globals.Language.GetEntry("FormAddContent.sdf.Title");
                // The localized filter entry supplies the description part, and "| *.avi"
                // completes the description and pattern pair that a file dialog filter expects.
                sfd.Filter = Globals.Language.GetEntry("FormAddContent.sdf.Filter") + "| *.avi";
                sfd.FileName = "screencast";
                sfd.InitialDirectory = Globals.AppSettings.UserVideoScreencastsSmideoPath;
                sfd.RestoreDirectory = true;
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    // The form is minimized while FormScreenCapture is open, and its earlier
                    // window state is put back afterward, whichever way the capture dialog closed.
                    FormWindowState s = this.WindowState;
                    this.WindowState = FormWindowState.Minimized;
                    FormScreenCapture f = new FormScreenCapture(sfd.FileName);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        txtFileName = sfd.FileName;
                    }
                    this.WindowState = s;
                    // AddFileToLibrary is called after any answer from the capture dialog.
                    // txtFileName holds the chosen file only when that dialog returned OK and is
                    // empty otherwise.
                    this.AddFileToLibrary(txtFileName, Globals.AppSettings.ScreencastCategory);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    Globals.Language.GetEntry("Error0005") +
                    " " + ex.Message + " " + ex.StackTrace,
                    Resources.strAppName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Left empty; double clicks are handled by tvContentLibrary_NodeMouseDoubleClick, which
        /// receives the clicked node.
        /// </summary>
        private void tvContentLibrary_DoubleClick(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// Double clicking toggles. On a category, tickDirection 0 ticks all files when any is
        /// unticked and unticks all otherwise, or just expands the category if it is collapsed. On
        /// a file, it flips that file.
        /// </summary>
        private void tvContentLibrary_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode n = e.Node;
            if (n != null)
            {
                if (n.Level == 1)
                {
                    // open/close all files
                    addAllRemoveAll(n, 0);
                }
                else if (n.Level == 2)
                {
                    // Use single files!
                    addOrRemoveSingleFileInNode(n);
                }
            }
        }
        private void addOrRemoveSingleFileInNode(TreeNode n)
        {
            if (n != null && n.Level == 2)
            {
                // SelectedImageIndex is read as the used marker, because
                // tickedVideosAndPicturesIncrease sets both icon indices to PictureIndexTick.
                if (n.SelectedImageIndex == Constants.PictureIndexTick)
                {
                    // Remove file from used list!
                    tickedVideosAndPicturesDecrease(n);
                }
                else
                {
                    tickedVideosAndPicturesIncrease(n);
                }
            }
        }

        /// <summary>
        /// Cancels a collapse while any node is selected and clears the selection instead. With a
        /// selection, the first collapse attempt only deselects and the next one collapses.
        /// </summary>
        private void tvContentLibrary_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode n = e.Node;
            // Disable selection of nodes, so the right selceted node can allways be found ...
            if (this.tvContentLibrary.SelectedNode != null)
            {
                this.tvContentLibrary.SelectedNode = null;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// tickDirection set to 1 only ticks, -1 only unticks, and 0 ticks when some files are
        /// unticked and unticks otherwise. A collapsed category is only expanded, and the method
        /// returns false. If nothing was unticked and the category is empty, a category with a
        /// folder Tag has its folder deleted, and one without a Tag has its links removed.
        /// </summary>
        private bool addAllRemoveAll(TreeNode n, int tickDirection)
        {
            if (n != null && n.Level == 1)
            {
                // correct level node clicked

                // Check if it is the correct node to catch this event:
                if (n.IsExpanded)
                {
                    // Check if some nodes are not checkmarked ...
                    bool operationExecuted = false;
                    // With direction 0 or 1, every file without the tick icon is passed to
                    // UseFileInNode. operationExecuted becomes true for such a file even if
                    // UseFileInNode skips it because of an even image index. Example with
                    // direction 0: three files, one unticked, ticks that one and stops, so nothing
                    // is unticked this time.
                    if (tickDirection >= 0)
                    {
                        foreach (TreeNode file in n.Nodes)
                        {
                            if (file.ImageIndex != Constants.PictureIndexTick)
                            {
                                UseFileInNode(file);
                                operationExecuted = true;
                            }
                        }
                    }

                    // if all files are checkmarked, then uncheck them ...
                    if (!operationExecuted && tickDirection <= 0)
                    {
                        // Runs for direction 0 or -1 only when the tick pass changed nothing. With
                        // direction -1, a category whose files are all unticked also reaches the
                        // folder delete or link removal below, since nothing was unticked.
                        // DontUseFileOrRemove_Click removes only empty categories before calling
                        // here.
                        foreach (TreeNode file in n.Nodes)
                        {
                            if (file.ImageIndex == Constants.PictureIndexTick)
                            {
                                DontUseOrRemoveFileForNode(file);
                                operationExecuted = true;
                            }
                        }
                        // it the node has no child files AND no tag (i.e. does not correspond to tag path), then
                        // remove this node as it can't help to recvovered!
                        if (!operationExecuted && n.Tag != null && !String.IsNullOrEmpty((string) n.Tag))
                        {
                            //delete
                            DeleteFolderThatCorrespondsToNode(n);
                        }
                        else if (!operationExecuted && n.Tag == null)
                        {
                            //kill links to movies
                            KillAllLinksThatCorrespondToNode(n);
                        }
                    }
                    // The callers shown here discard this result.
                    return operationExecuted;
                }
                else
                {
                    // A collapsed category is only expanded and scrolled into view, so acting on
                    // it while collapsed never ticks or unticks anything.
                    n.Expand();
                    n.EnsureVisible();
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every file of a category without a folder from Globals.ContentRegistry, then
        /// drops the category node. It is refused while converterLock is above 0, and only Yes on
        /// the confirmation proceeds. Registry failures for single files are ignored, and the node
        /// is removed regardless. folderPath is used only in the error message.
        /// </summary>
        private void KillAllLinksThatCorrespondToNode(TreeNode n)
        {
            // Directory does not exist, so maybe the category is marked as a ynamic search result ...
            // Therefore remove all files in this category from registry ....
            string folderPath = (string) n.Tag;

            if (converterLock > 0)
            {
                MessageBox.Show(Globals.Language.GetEntry("plsWaitForConverter"),
                                Globals.Language.GetEntry("converting"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            DialogResult r = MessageBox.Show(
                Globals.Language.GetEntry("sureToRemoveLinksToAllFilesInThisCategory"),
                Globals.Language.GetEntry("comfirmDelete"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation
                );
            if (r == DialogResult.Yes)
            {
                try
                {
                    // The preview image and the player are released first, as in the single file
                    // delete.
                    Image oldImage = pbPicture.Image;
                    pbPicture.Image = null;
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                    oldImage = null;
                    axWindowsMediaPlayer1.URL = "";
                    Application.DoEvents();
                
                    foreach (TreeNode nsub in n.Nodes)
                    {
                        try
                        {
                            Globals.ContentRegistry.Remove(((MediaFileInfo)nsub.Tag).Path);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    n.Remove();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Globals.Language.GetEntry("couldntDeletePath") + " " +
                                    folderPath + " " +
                                    Globals.Language.GetEntry("Error") + " " +
                                    ex.Message);
                }
            }
        }
        /// <summary>
        /// Deletes a category's folder recursively, including files the tree does not show, then
        /// removes the node. A missing folder makes this do nothing. It also stops when
        /// converterLock is above 0 or on any answer but Yes. On failure, the message names the
        /// folder and the node stays.
        /// </summary>
        private void DeleteFolderThatCorrespondsToNode(TreeNode n)
        {
            string folderPath = (string)n.Tag;

            if (Directory.Exists(folderPath))
            {
                if (converterLock > 0)
                {
                    MessageBox.Show(Globals.Language.GetEntry("plsWaitForConverter"),
                                    Globals.Language.GetEntry("converting"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }

                DialogResult r = MessageBox.Show(
                    Globals.Language.GetEntry("sureToRemoveFolderAndAllFilesInIt"),
                    Globals.Language.GetEntry("comfirmDelete"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation
                    );
                if (r == DialogResult.Yes)
                {
                    try
                    {
                        Image oldImage = pbPicture.Image;
                        pbPicture.Image = null;
                        if (oldImage != null)
                        {
                            oldImage.Dispose();
                        }
                        oldImage = null;
                        axWindowsMediaPlayer1.URL = "";
                        Application.DoEvents();
                        // A recursive delete that fails partway can leave some files already
                        // removed while the node remains in the tree.
                        System.IO.Directory.Delete(folderPath, true);
                        n.Remove();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Globals.Language.GetEntry("couldntDeletePath") + " " +
                        folderPath + " " +
                        Globals.Language.GetEntry("Error") + " " +
                        ex.Message);
                    }
                }
            }
        }
   
        /// <summary>
        /// Keeps the chunk button in step with the selected file. A chunked file gets the left
        /// arrow as its selected icon and the undo texts; any other state gets the right arrow and
        /// the cut texts.
        /// </summary>
        private void TreeNodeChunkArrowSetter(TreeNode tn)
        {
            MediaFileInfo mf = (MediaFileInfo)tn.Tag;
            if (mf.State == MediaFileState.ContentFileAddedAndChunked)
            {
                tn.SelectedImageIndex = Constants.PictureIndexArrowLeft;
                this.commandLinkChunckSelected.Text = Globals.Language.GetEntry("project.labels.cuttopieces.text.back");
                this.commandLinkChunckSelected.Description = Globals.Language.GetEntry("project.labels.cuttopieces.description.back");
            }
            else
            {
                tn.SelectedImageIndex = Constants.PictureIndexArrowRight;
                this.commandLinkChunckSelected.Text = Globals.Language.GetEntry("project.labels.cuttopieces.text");
                this.commandLinkChunckSelected.Description = Globals.Language.GetEntry("project.labels.cuttopieces.description");
            }
        }

        /// <summary>
        /// Returns the MediaFileInfo of the selected used video, or null when nothing is selected.
        /// It also refreshes the button via TreeNodeChunkArrowSetter and stores the node in
        /// TreeNodeReferenceChunkingPage, which ChunkMediaFile needs for icon updates. The chunking
        /// handlers here call it first.
        /// </summary>
        private MediaFileInfo ChunkingPageGetSelectedMediaFile()
        {
            TreeNode n = this.treeViewUsedVideos.SelectedNode;
            if (n == null)
            {
                return null;
            }
            else
            {
                TreeNodeChunkArrowSetter(n);
                MediaFileInfo mf = (MediaFileInfo)n.Tag;
                mf.TreeNodeReferenceChunkingPage = n;
                return mf;
            }
        }

        /// <summary>
        /// Fills the chunking controls from the newly selected video's stream length. It then loads
        /// the stored chunk size and lets numericUpDownChunkSizeSeconds_Click derive the count and
        /// the track bar position. Any exception, such as a value outside a NumericUpDown's new
        /// range, shows the broken-or-too-short message.
        /// </summary>
        private void treeViewUsedVideos_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try{
                MediaFileInfo mf = ChunkingPageGetSelectedMediaFile();
                if (mf != null)
                {
                    DexterLib.MediaDet media = mf.MediaDetector;

                    // The stream length in seconds is split into hours, minutes and seconds, each
                    // padded to two digits. Example: 3725.4 gives 3725/3600 = 1, 125.4/60 = 2 and
                    // 5.4 cut to 5, so 01:02:05. The int cast applies before the first division.
                    this.labelVideoLength.Text = Globals.Language.GetEntry("Duration") + ": " +
                                                 ((int) media.StreamLength/3600).ToString("00") + ":" +
                                                 ((int) ((media.StreamLength%3600)/60)).ToString("00") + ":" +
                                                 ((int) (media.StreamLength%60)).ToString("00");
                    this.labelFileName.Text = mf.FileInfo.Name;
                    this.labelFilepath.Text = mf.Path;

                    // The track bar runs from 5 seconds to half the length, and clips shorter than
                    // 5 seconds leave it disabled. Example: 120 seconds gives a range of 5 to 60.
                    this.trackBarControlChunksize.Enabled = media.StreamLength >= 5;
                    this.trackBarControlChunksize.Properties.Maximum = (int)(media.StreamLength / 2);
                    this.trackBarControlChunksize.Properties.Minimum = 5;
                    this.trackBarControlChunksize.Tag = (int)media.StreamLength;

                    // Chunk size can go up to the whole length. Chunk count can go up to one per 5
                    // seconds plus one, so 120 seconds allows 1 to 25 chunks.
                    this.numericUpDownChunkSizeSeconds.Maximum = (int)media.StreamLength;
                    this.numericUpDownNumberChunks.Minimum = 1;
                    this.numericUpDownNumberChunks.Maximum = 
                        (int)(media.StreamLength / 5) + 1;

                    this.numericUpDownChunkSizeSeconds.Value = mf.ChunkSizeInSeconds;
                    numericUpDownChunkSizeSeconds_Click(null, EventArgs.Empty);
                    this.groupBoxChunkControls.Enabled = true;
                }
            } 
            catch(Exception)
            {
                MessageBox.Show(Globals.Language.GetEntry("mediafilebrokenortooshort"));
            }
        }

        /// <summary>
        /// Turns the track bar position into a chunk size and count, and only while the track bar
        /// has focus. The top position means one chunk of the whole length and the position below
        /// it means two halves; any other position is the size in seconds.
        /// </summary>
        private void trackBarControlChunksize_Click(object sender, EventArgs e)
        {
            if (this.trackBarControlChunksize.Focused)
            {
                MediaFileInfo mf = ChunkingPageGetSelectedMediaFile();
                if (mf != null)
                {
                    int secsize;
                    if (this.trackBarControlChunksize.Value == this.trackBarControlChunksize.Properties.Maximum)
                    {
                        secsize = (int)mf.MediaDetector.StreamLength;
                    }
                    else if (this.trackBarControlChunksize.Value == this.trackBarControlChunksize.Properties.Maximum - 1)
                    {
                        // Give some lookahead for intervall/2 ...
                        secsize = (int)mf.MediaDetector.StreamLength / 2;
                    }
                    else
                    {
                        secsize = this.trackBarControlChunksize.Value;
                    }

                    // The chunk count is the number of whole chunks, plus one more when the
                    // leftover is at least 5 seconds. Example: 67 seconds at 20 gives 3 with 7
                    // left, so 4. 62 seconds at 20 gives 3 with 2 left, so 3.
                    int cnum = (int) mf.MediaDetector.StreamLength/secsize;
                    if ((int) mf.MediaDetector.StreamLength - (cnum*secsize) >= 5)
                    {
                        cnum++;
                    }
                    // The new size is stored on the file and pushed into both numeric boxes.
                    mf.ChunkSizeInSeconds = secsize;
                    this.numericUpDownChunkSizeSeconds.Value = secsize;
                    this.numericUpDownNumberChunks.Value = cnum;      
                }               
            }
        }

        /// <summary>
        /// Keeps the file's chunk size and the other controls in line with the seconds box. A
        /// changed size drops mf.ContentFile, so the next chunk request builds the pieces again
        /// instead of reusing the old ones.
        /// </summary>
        private void numericUpDownChunkSizeSeconds_Click(object sender, EventArgs e)
        {
            MediaFileInfo mf = ChunkingPageGetSelectedMediaFile();
            if (mf != null)
            {
                if (mf.ChunkSizeInSeconds != (int)this.numericUpDownChunkSizeSeconds.Value)
                {
                    mf.ChunkSizeInSeconds = (int)this.numericUpDownChunkSizeSeconds.Value;
                    mf.ContentFile = null;
                }
                // Uses the same count rule as the track bar handler. The track bar shows the size
                // when there are more than 2 chunks and sits at its maximum otherwise. Example:
                // 100 seconds at 40 gives 2 with 20 left, so 3 chunks and the track bar at 40. At
                // 60 it gives 1 with 40 left, so 2 chunks and the track bar at its maximum of 50.
                int cnum = (int)mf.MediaDetector.StreamLength / mf.ChunkSizeInSeconds;
                if ((int)mf.MediaDetector.StreamLength - (cnum * mf.ChunkSizeInSeconds) >= 5)
                {
                    cnum++;
                }
                this.numericUpDownNumberChunks.Value = cnum;
                if (cnum > 2)
                {
                    this.trackBarControlChunksize.Value = mf.ChunkSizeInSeconds;
                }
                else
                {
                    this.trackBarControlChunksize.Value = this.trackBarControlChunksize.Properties.Maximum;
                }
            }
        }

        /// <summary>
        /// Derives the chunk size from the chosen count, never below 5 seconds. Example: 100
        /// seconds in 4 chunks gives 25; in 30 chunks it gives 3, raised to 5. A count of 1 moves
        /// the track bar to its maximum, the whole-length position.
        /// </summary>
        private void numericUpDownNumberChunks_Click(object sender, EventArgs e)
        {
            MediaFileInfo mf = ChunkingPageGetSelectedMediaFile();
            if (mf != null)
            {
                int cnum = (int)this.numericUpDownNumberChunks.Value;
                int chunkSize = (int)mf.MediaDetector.StreamLength / cnum;
                if (chunkSize < 5)
                {
                    chunkSize = 5;
                }
                this.numericUpDownChunkSizeSeconds.Value = chunkSize;
                if (cnum == 1)
                {
                    this.trackBarControlChunksize.Value = this.trackBarControlChunksize.Properties.Maximum;
                }
                else
                {
                    this.trackBarControlChunksize.Value = chunkSize;
                }
            }
        }

        /// <summary>
        /// Toggles chunking of the selected video with the size in the seconds box. With no
        /// selection, ChunkMediaFile receives null and does nothing.
        /// </summary>
        private void commandLinkChunckSelected_Click(object sender, EventArgs e)
        {
            MediaFileInfo mf = ChunkingPageGetSelectedMediaFile();
            ChunkMediaFile(mf, (int)this.numericUpDownChunkSizeSeconds.Value);

            // Allow next page if some files are chunked or the video sequence has items
            this.wizardPageChuncking.AllowNext = (this.chunkedFiles > 0 || this.PlayContentPanel.Controls.Count > 0);
        }

        /// <summary>
        /// Toggles a file between chunked and not chunked. Files in LibraryPathAdded or
        /// ContentFileAdded are chunked: pieces are built in the background when no ContentFile
        /// exists, or an existing one is put into the toolbox. ContentFileAddedAndChunked files
        /// leave the toolbox and return to LibraryPathAdded. Other states change only the Next
        /// button. mf.TreeNodeReferenceChunkingPage must already be set.
        /// </summary>
        private void ChunkMediaFile(MediaFileInfo mf, int chunkSizeInSeconds)
        {
            if (mf != null)
            {
                this.skipRecalculationAfterContentLibraryPage = false;

                // Sizes below 5 seconds are raised to 5. A size different from the stored one
                // drops the built ContentFile so that it is rebuilt.
                if (chunkSizeInSeconds < 5)
                {
                    chunkSizeInSeconds = 5;
                }

                if (mf.ChunkSizeInSeconds != chunkSizeInSeconds)
                {
                    mf.ContentFile = null;
                    mf.ChunkSizeInSeconds = chunkSizeInSeconds;
                }

                // Now chunk file ...
                if (mf.State == MediaFileState.LibraryPathAdded || mf.State == MediaFileState.ContentFileAdded)
                {
                    // Icon 6 with this state marks a file whose pieces are still being made in the
                    // background; it is already counted.
                    if (mf.TreeNodeReferenceChunkingPage.ImageIndex == Constants.PictureIndexTick)
                    {
                        return;
                    }
                    if (mf.ContentFile == null)
                    {
                            // The progress panel is hidden again by
                            // AddContentVideoFileToChunkingToolbox or by the error path in
                            // CreateContentVideoFile.
                            this.panelProgress.Visible = true;
                            ThreadPool.QueueUserWorkItem(new WaitCallback(CreateContentVideoFile), mf);      
                    }
                    else
                    {
                        // Already chunked, so add it to the toolbox if it is not there ...
                        ContentVideoFile cvf = (ContentVideoFile)mf.ContentFile;
                        // A ContentFile kept from earlier chunking at the same size is reused
                        // without any background work.
                        if (toolboxGroups[0].Contains(cvf))
                        {
                            // it is already their so just expand the toolbar
                            toolboxGroups[0].Expand();
                        }
                        else
                        {
                            AddContentVideoFileToChunkingToolbox(mf);
                        }
                    }

                    // The tick icon and the chunkedFiles count are set at once, before any
                    // background build finishes; the tick check above relies on this.
                    mf.TreeNodeReferenceChunkingPage.ImageIndex = Constants.PictureIndexTick;
                    mf.TreeNodeReferenceChunkingPage.SelectedImageIndex = Constants.PictureIndexArrowLeft;
                    // Set button text for "undo"
                    this.commandLinkChunckSelected.Text = Globals.Language.GetEntry("project.labels.cuttopieces.text.back");
                    this.commandLinkChunckSelected.Description = Globals.Language.GetEntry("project.labels.cuttopieces.description.back");

                    this.chunkedFiles++;

                }
                else if (mf.State == MediaFileState.ContentFileAddedAndChunked)
                {

                    // remove from all sections
                    toolboxGroups[0].Remove(mf);
                    // The file is removed from group 0 by its MediaFileInfo, which
                    // AddContentVideoFileToChunkingToolbox stores in the item's Tag.
                    // mf.ContentFile is kept, so chunking again at the same size reuses it.
                    this.toolBoxChunks.RecalculateLayout();
                    
                    mf.State = MediaFileState.LibraryPathAdded;
                    mf.TreeNodeReferenceChunkingPage.ImageIndex = Constants.PictureIndexX;
                    mf.TreeNodeReferenceChunkingPage.SelectedImageIndex = Constants.PictureIndexArrowRight;
                    this.commandLinkChunckSelected.Text = Globals.Language.GetEntry("project.labels.cuttopieces.text");
                    this.commandLinkChunckSelected.Description = Globals.Language.GetEntry("project.labels.cuttopieces.description");
                    this.chunkedFiles--;
                }
                // Allow next page if some files are chunked or the video sequence has items
                this.wizardPageChuncking.AllowNext = (this.chunkedFiles > 0 || this.PlayContentPanel.Controls.Count > 0);
            }
        }

        /// <summary>
        /// Chunks every used video that is not yet chunked into a single piece, by the same path as
        /// the ignore button.
        /// </summary>
        private void ignoreChuncking()
        {
            commandLinkIgnore_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Chunks every used video not yet chunked with a size equal to its whole stream length, so
        /// each becomes one piece. The node reference is set before ChunkMediaFile, which needs it.
        /// An exception for one node is swallowed so the rest are still handled. Each such file
        /// without a ContentFile queues its own background build.
        /// </summary>
        private void commandLinkIgnore_Click(object sender, EventArgs e)
        {
            foreach (TreeNode n in this.treeViewUsedVideos.Nodes)
            {
                try
                {
                    MediaFileInfo mf = (MediaFileInfo)n.Tag;
                    mf.TreeNodeReferenceChunkingPage = n;
                    if (mf != null)
                    {
                        if (mf.State == MediaFileState.LibraryPathAdded || mf.State == MediaFileState.ContentFileAdded)
                        {
                            ChunkMediaFile(mf,
                                           (int)mf.MediaDetector.StreamLength);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

	
        /// <summary>
        /// Runs on a thread pool thread, queued by ChunkMediaFile. It builds the ContentVideoFile
        /// from the path and chunk size, stores it with state ContentFileAdded, then has the file
        /// added to the toolbox. When me.InvokeRequired is true that call goes through me.Invoke;
        /// otherwise it runs directly.
        /// </summary>
        private void CreateContentVideoFile(object args)
        {
            MediaFileInfo mf = (MediaFileInfo)args;
            ContentVideoFile cvf;
            try
            {
                cvf = new ContentVideoFile(mf.Path, mf.ChunkSizeInSeconds);
            }
            catch (Exception ex)
            {
                // The error is shown on the window thread, and the undo branch of ChunkMediaFile
                // takes back the icons and the count of the chunk request.
                me.Invoke(new MethodInvoker(delegate
                {
                    panelProgress.Visible = false;
                    MessageBox.Show(Globals.Language.GetEntry("countopenfileorfolder") + " " + ex.Message, Resources.strAppName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mf.State = MediaFileState.ContentFileAddedAndChunked;
                    ChunkMediaFile(mf, mf.ChunkSizeInSeconds);
                }));
                return;
            }
            // mf.ContentFile and mf.State are written on this worker thread, before the toolbox
            // call.
            mf.ContentFile = cvf;
            mf.State = MediaFileState.ContentFileAdded;

            if (me.InvokeRequired)
            {
                MediaFileInfoDelegate h = new MediaFileInfoDelegate(AddContentVideoFileToChunkingToolbox);
                me.Invoke(h, new object[] { mf });
            }
            else
            {
                AddContentVideoFileToChunkingToolbox(mf);
            }

        }

        /// <summary>
        /// Clears toolbox group 0, the group that holds chunked videos in this code.
        /// </summary>
        private void ResetChunkingToolbox()
        {
            this.toolboxGroups[0].Reset();
        }

        /// <summary>
        /// Adds a chunked video to toolbox group 0, expands and focuses it, marks the file
        /// ContentFileAddedAndChunked and hides the progress panel. It then counts the used videos
        /// in that state and moves the wizard on when all are chunked. Example: with 3 used videos,
        /// finishing the third gives 3 of 3 and the wizard advances; at 2 of 3 it stays.
        /// </summary>
        private void AddContentVideoFileToChunkingToolbox(object o)
        {
            MediaFileInfo mf = (MediaFileInfo)o;
            ContentVideoFile cvf = (ContentVideoFile)mf.ContentFile;
            ToolboxItem tbi = CreateToolboxVideoItemFor(toolBoxChunks, cvf);

            // store reference to media file info, so it is possible to "undo" chunking ...
            tbi.Tag = mf;

            // add to toolbox and expand it immediately
            this.toolboxGroups[0].AddItem(tbi);
            this.toolboxGroups[0].Expand();
            tbi.Expand();

            // give focus to expanded item ...
            tbi.Focus();

            mf.State =
                    MediaFileState.ContentFileAddedAndChunked;
            panelProgress.Visible = false;

            // Check if all movies are chunked, then automatically proceed to next page...
            int chunkSum = 0;
            foreach (TreeNode n in this.treeViewUsedVideos.Nodes)
            {
                MediaFileInfo m2 = (MediaFileInfo)n.Tag;
                if (m2.State == MediaFileState.ContentFileAddedAndChunked)
                {
                    chunkSum++;
                }
            }
            if (chunkSum == this.treeViewUsedVideos.Nodes.Count)
            {
                wizardControl1.SetNextPage();
            }
        }

        /// <summary>
        /// Builds a toolbox entry for a video with one sub item per chunk. The video item is
        /// created with 0 and each chunk item with 1 as its second argument, and each chunk item
        /// keeps its ContentVideoChunk in Tag. The caller sets the video item's own Tag.
        /// </summary>
        private ToolboxItem CreateToolboxVideoItemFor(Toolbox toolbox, ContentVideoFile cnVideo)
        {
            ToolboxItem tbiVideo = new ToolboxItem(toolbox, 0);
            tbiVideo.Image = cnVideo.Image;
            tbiVideo.Text = cnVideo.Name;

            ToolboxItem tbiSub;

            foreach (ContentVideoChunk cnChunk in cnVideo.Chunks)
            {
                tbiSub = new ToolboxItem(toolbox, 1);
                tbiSub.Image = cnChunk.Image;
                tbiSub.Text = cnChunk.Name;
                tbiSub.Tag = cnChunk;
                tbiVideo.AddSubItem(tbiSub);

            }
            return tbiVideo;
        }
    }
}
