/*
 * Covers two areas of the project form: recording narration and playing the audio sequence on the
 * timeline, and the content library tree where media are browsed, previewed, added and converted.
 * Button Tag values hold the state. btnNarrate.Tag is "" when idle and holds the target wav path
 * while recording. The playback buttons use "Play" and "Stop". Player events arrive through
 * FireStop and FireNext and re-enter the click handlers to flip that state. New files go through
 * AddFileToLibrary, then optional conversion, then PlaceNewMediaFileIntoTree, which links each
 * MediaFileInfo to its tree node and to ProjectMediaFiles; converterLock counts background mp3
 * conversions still running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vista_Api;
using Smideo.Helper;
using Smideo.Helpers;
using System.Drawing;
using Smideo.Forms;
using Smideo.Properties;
using AbSettingsKeeper;
using Smideo.Content;
using DevExpress.XtraEditors.Repository;
using ICSharpCode.SharpZipLib.Zip;

namespace Smideo.Forms
{
    public partial class FormProject : Form
    {
        #region Project area

        /// <summary>
        /// Toggles narration recording, using btnNarrate.Tag as the state. "" starts a recording
        /// into a wav file the user picks, and any other value stops it. The path kept in the Tag
        /// is handed to StopNarration and then added to the audio layout. On any exception only the
        /// button image, Tag and tooltip are reset, so the next click starts a new recording.
        /// </summary>
        private void btnNarrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag must hold "" before the first click; a null Tag casts to null, which is not
                // equal to "", so the click would take the stop branch.
                if ("" == (string)btnNarrate.Tag)
                {
                    //Create a File-Save Dialog
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = Globals.Language.GetEntry("SpecifyFileLocation");
                    dlg.Filter = Globals.Language.GetEntry("WindowsAudioFile")+"| *.wav";
                    // The starting folder comes from the "key_smideo_recording_folder" setting,
                    // falling back to the user's audio recording path when the key has no value.
                    dlg.InitialDirectory = SmideoSettings.SettingsKeeper.GetValue("key_smideo_recording_folder", Globals.AppSettings.UserAudioRecordingSmideoPath);
                    dlg.FileName = "Audio.wav";
                    string strProjectPath = Path.GetDirectoryName(m_strProjectFile);


                    //Fire the dialog and make sure the user didn't hit cancel
                    if (DialogResult.OK != dlg.ShowDialog())
                        return;

                    //Remeber the file path for the stop
                    btnNarrate.Tag = dlg.FileName;

                    //Start the audio recording
                    AudioNarration.StartNarration();
                    //Update the UI
                    btnNarrate.Image = Resources.stop;
                    // The command link and pictureBox10 mirror btnNarrate, so all three switch to
                    // the stop look and tooltip together.
                    toolTip1.SetToolTip(btnNarrate, Globals.Language.GetEntry("StopNarration"));
                    commandLinkRecordaudio.Text = Globals.Language.GetEntry("StopNarration");
                    commandLinkRecordaudio.Description = "";
                    pictureBox10.Image = Resources.Delete_641;
                    toolTip1.SetToolTip(commandLinkRecordaudio, Globals.Language.GetEntry("StopNarration"));
                    toolTip1.SetToolTip(pictureBox10, Globals.Language.GetEntry("StopNarration"));

                    // The marker starts at the end of the audio already laid out, so the new
                    // recording is shown as following it. timerNarrate then moves the marker
                    // forward one unit per tick.
                    manageAudioPanel.TimeLine.MarkerTime = manageAudioPanel.AudioLayout.TotalDuration;

                    //Start the timer
                    timerNarrate.Start();
                }
                else
                {
                    //Kill the timer
                    timerNarrate.Stop();

                    //Stop the recording
                    AudioNarration.StopNarration((string)btnNarrate.Tag);
                    // The marker goes back to the start once recording ends; it is no longer
                    // tracking the recording.
                    manageAudioPanel.TimeLine.MarkerTime = 0;

                    //If everything is on the up and up - add it to the add audio panel
                    Button btnAudioItem = manageAudioPanel.AudioLayout.AddItem((string)btnNarrate.Tag, null, true);

                    // AddItem can return null, so focus is only moved when a layout button was
                    // actually created for the recording.
                    if (null != btnAudioItem)
                        btnAudioItem.Focus();

                    btnNarrate.Image = Resources.Narrate;
                    // Clearing the Tag back to "" puts the handler in the idle state, so the next
                    // click opens the save dialog again.
                    btnNarrate.Tag = "";
                    toolTip1.SetToolTip(commandLinkRecordaudio, Globals.Language.GetEntry("NarrateYouVideo"));
                    toolTip1.SetToolTip(pictureBox10, Globals.Language.GetEntry("NarrateYouVideo"));
                    commandLinkRecordaudio.Text = Globals.Language.GetEntry("commandLinkAudioRecordingText");
                    commandLinkRecordaudio.Description = Globals.Language.GetEntry("commandLinkAudioRecordingDescription");
                    pictureBox10.Image = Resources.mic_64x64;
                }
            }
            catch (Exception ex)
            {
                // The message is the localized error prefix followed directly by the exception
                // text.
                MessageBox.Show(Globals.Language.GetEntry("Error0010")+ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnNarrate.Image = Resources.Narrate;
                btnNarrate.Tag = "";
                toolTip1.SetToolTip(btnNarrate, Globals.Language.GetEntry("NarrateYouVideo"));
            }
        }

        /// <summary>
        /// Moves the narration marker one unit per tick and stops recording automatically once the
        /// marker passes the panel's TotalDuration. It stops by calling the click handler with null
        /// arguments, which takes the stop branch because the Tag still holds the file path.
        /// </summary>
        private void timerNarrate_Tick(object sender, EventArgs e)
        {
            //Get the current marker position
            int iMarker = manageAudioPanel.TimeLine.MarkerTime;

            //Increment it by one
            iMarker++;

            // The local iMarker is old marker + 1, the same value just written here, and the end
            // check below uses that local copy.
            manageAudioPanel.TimeLine.MarkerTime += 1;

            // The test is strictly greater, so with TotalDuration 120 the marker reaches 120 on
            // one tick and recording stops on the next, when iMarker is 121.
            if (iMarker > manageAudioPanel.TotalDuration)
            {
                btnNarrate_Click(null, null);
            }
        }

        /// <summary>
        /// Toggles playback of the audio layout, keyed on btnPlayAudioSequence.Tag ("Play" starts,
        /// anything else stops). Starting queues the selected item and every item after it, in
        /// Controls order, or all items when nothing is selected. The durations of the skipped
        /// earlier items are summed so the timeline marker starts where the selection sits.
        /// </summary>
        private void btnPlayAudioSequence_Click(object sender, EventArgs e)
        {
            try
            {

                //If the user hit the "Play sequence" button and he was playing a SELECTED item,
                //the current playback info must be reset.
                if ("Play" != (string)btnPlaySelectedAudio.Tag)
                {
                    // A running selected-item playback is switched off first by calling its own
                    // handler, so the two modes never queue into m_AudioPlayer at the same time.
                    btnPlaySelectedAudio_Click(btnPlaySelectedAudio, null);
                }

                //Remove everything from the player
                m_AudioPlayer.ClearAll();

                //Check to see if we are suppose to start playing or stopping
                if ("Play" == (string)btnPlayAudioSequence.Tag)
                {
                    //Does it have a selection?
                    bool bPlayEntireSequence = manageAudioPanel.AudioLayout.SelectedItem == null;

                    // Worked example: items of 30, 45 and 20 with the third selected give padding
                    // 75; only the third item is queued and the marker starts at 75.
                    int iMarkerPadding = 0;

                    //Go through each item in the list
                    foreach (Button btnFile in manageAudioPanel.AudioLayout.Controls)
                    {
                        //Convert the audio file
                        ContentAudioFile audioFile = (ContentAudioFile)btnFile.Tag;

                        //Is this the current selection?
                        if (btnFile == manageAudioPanel.AudioLayout.SelectedItem)
                        {
                            //Its the current selection - so play it and the rest of the sequence.
                            bPlayEntireSequence = true;
                        }

                        // Once bPlayEntireSequence turns true it is never reset, so the selected
                        // item and everything after it are queued.
                        if (bPlayEntireSequence)
                        {
                            //Make sure fade is disbled until we have valid data
                            ushort usFadeInDur = 0;
                            // All four fade values stay zero unless the matching fade is enabled
                            // on the file, which is how fades are turned off for the player.
                            ushort usFadeInLvl = 0;
                            ushort usFadeOutDur = 0;
                            ushort usFadeOutLev = 0;

                            //Check to see if its a fade
                            if (audioFile.FadeInEnabled)
                            {
                                // The ushort casts keep only the low 16 bits, so durations or
                                // levels above 65535 wrap around.
                                usFadeInDur = (ushort)audioFile.FadeInDuration;
                                usFadeInLvl = (ushort)audioFile.FadeInLevel;
                            }

                            if (audioFile.FadeOutEnabled)
                            {
                                usFadeOutDur = (ushort)audioFile.FadeOutDuration;
                                usFadeOutLev = (ushort)audioFile.FadeOutLevel;
                            }

                            //Add the content to the media player
                            m_AudioPlayer.AddContent(audioFile.FileName,
                                                     0,
                                                     (ushort)audioFile.Duration,
                                                     usFadeInDur,
                                                     usFadeInLvl,
                                                     usFadeOutDur,
                                                     usFadeOutLev);
                        }
                        else
                        {
                            //This occurs when we are playing from a selection. Since this button is not NOT the current selection
                            //I need to add its duration to the padding.
                            iMarkerPadding += audioFile.Duration;
                        }
                    }

                    //Play the audio sequence
                    m_AudioPlayer.Play();

                    //Set the marker padding
                    manageAudioPanel.TimeLine.MarkerTime = iMarkerPadding;

                    //Start the timer
                    timerPlayback.Start();

                    //Update the UI
                    btnPlayAudioSequence.Image = Resources.stop;
                    // The Tag becomes "Stop", so the next click or a FireStop event from the
                    // player takes the stop branch.
                    toolTip1.SetToolTip(btnPlayAudioSequence, Globals.Language.GetEntry("StopPlaying"));
                    btnPlayAudioSequence.Tag = "Stop";
                }
                else
                {
                    //If we are currently in the play - stop playback and the timer
                    timerPlayback.Stop();

                    // Restoring "Play" together with stopping the timer keeps the Tag, the timer
                    // and the marker consistent for the next start.
                    btnPlayAudioSequence.Tag = "Play";

                    manageAudioPanel.TimeLine.MarkerTime = 0;

                    //Update the UI
                    btnPlayAudioSequence.Image = Resources.Play;
                    toolTip1.SetToolTip(btnPlayAudioSequence, Globals.Language.GetEntry("PlaySelectedAudio"));
                }
            }
            catch (Exception ex)
            {
                // The error path puts the button back into the same idle state as a normal stop,
                // so a failure during start doesn't leave the timer running or the Tag at "Stop".
                MessageBox.Show(Globals.Language.GetEntry("Error0011")+ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                //Make sure the timer is stop incase the error occurred during the first run
                timerPlayback.Stop();

                btnPlayAudioSequence.Tag = "Play";

                manageAudioPanel.TimeLine.MarkerTime = 0;

                //Update the UI
                btnPlayAudioSequence.Image = Resources.Play;
                toolTip1.SetToolTip(btnPlayAudioSequence, Globals.Language.GetEntry("PlaySelectedAudio"));
            }
        }

        /// <summary>
        /// The player may raise this event off the UI thread. Invoke runs FireStopDelegate on the
        /// UI thread and waits for it, because the handlers it calls change controls and timers.
        /// </summary>
        private void m_AudioPlayer_FireStop()
        {
            if (InvokeRequired)
            {
                //Play the audio
                this.Invoke(new MethodInvoker(FireStopDelegate));
                return;
            }

            FireStopDelegate();
        }

        /// <summary>
        /// Chooses which toggle handler ends playback. A selected-item run is turned off through
        /// its handler; otherwise the sequence handler is called, and because it toggles, it stops
        /// only when its Tag is "Stop" and starts a new sequence when the Tag is "Play".
        /// </summary>
        private void FireStopDelegate()
        {
            //Make sure we are suppose to be playing
            if ("Play" != (string)btnPlaySelectedAudio.Tag)
            {
                //Its a selection so call the selection handler
                btnPlaySelectedAudio_Click(btnPlaySelectedAudio, null);
            }
            else 
            {
                //Its a play sequence, so call the play sequence handler
                btnPlayAudioSequence_Click(btnPlayAudioSequence, null);
            }
        }

        /// <summary>
        /// Same UI-thread marshalling as m_AudioPlayer_FireStop, here for the player's move to its
        /// next queued item.
        /// </summary>
        private void m_AudioPlayer_FireNext()
        {
            if (InvokeRequired)
            {
                //Play the audio
                this.Invoke(new MethodInvoker(FireNextDelegate));
                return;
            }

            FireNextDelegate();
        }

        /// <summary>
        /// Moves the layout selection to the item after the current one, so the highlight follows
        /// the player through the sequence. It does nothing while selected-item playback is active,
        /// that is, while btnPlaySelectedAudio.Tag is not "Play".
        /// </summary>
        private void FireNextDelegate()
        {
            //I can only perform this if we are playing a sequence
            if ("Play" != (string)btnPlaySelectedAudio.Tag)
                return;

            //Does it have a selection?
            bool bPlayEntireSequence = manageAudioPanel.AudioLayout.SelectedItem == null;

            //Go through each item in the list
            foreach (Button btnFile in manageAudioPanel.AudioLayout.Controls)
            {
                // Trace: with items A, B, C and B selected, the flag is set at B and C is selected
                // on the next pass. With no selection the flag starts true and A is selected. With
                // C selected the loop ends with no change.
                if (bPlayEntireSequence)
                {
                    //Set the selection
                    manageAudioPanel.AudioLayout.SelectedItem = btnFile;
                    break;
                }

                //Is this the current selection?
                if (btnFile == manageAudioPanel.AudioLayout.SelectedItem)
                {
                    //Its the current selection - so play it and the rest of the sequence.
                    bPlayEntireSequence = true;
                }
            }
        }

        /// <summary>
        /// The marker advances one unit per tick; this tick makes no end check, and playback ends
        /// when the player raises FireStop.
        /// </summary>
        private void timerPlayback_Tick(object sender, EventArgs e)
        {
            //Set the marker time
            manageAudioPanel.TimeLine.MarkerTime += 1;
        }

        /// <summary>
        /// Lets the user choose the target video file, starting from the current target.
        /// CheckFileExists is false, so a name that doesn't exist yet can be typed. The text box is
        /// updated only when the dialog wasn't cancelled and the name changed, and the TextChanged
        /// handler is then called directly to refresh the Next button.
        /// </summary>
        private void btnSaveTargetVideoFile_Click(object sender, EventArgs e)
        {
            //Create the save dialog
            OpenFileDialog saveDlg = new OpenFileDialog();

            //Set the attributes
            saveDlg.SupportMultiDottedExtensions = true;
            saveDlg.InitialDirectory = Path.GetDirectoryName(txtTargetVideoFile.Text);
            saveDlg.FileName = txtTargetVideoFile.Text;
            saveDlg.CheckFileExists = false;

            //Fire the dialog
            DialogResult result = saveDlg.ShowDialog(this);

            //Make sure we didn't cancel and we can actually save to the file
            if (result != DialogResult.Cancel && saveDlg.FileName != txtTargetVideoFile.Text)
            {
                //Update the name
                txtTargetVideoFile.Text = saveDlg.FileName;
                //set "next"-button enabled
                txtTargetVideoFile_TextChanged(null,EventArgs.Empty);
            }
        }
        /// <summary>
        /// Next is allowed on the completion page only when the target name is not empty or
        /// whitespace; on other pages this does nothing.
        /// </summary>
        private void txtTargetVideoFile_TextChanged(object sender, EventArgs e)
        {
            //set "next"-button enabled
            if (wizardControl1.SelectedPage == completionWizardPage)
                completionWizardPage.AllowNext = txtTargetVideoFile.Text.Trim() != ""; ;

        }

        /// <summary>
        /// Saves only when IsSaveRequired reports changes, then hides the form instead of closing
        /// it, so the form instance and its state stay alive.
        /// </summary>
        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            //Make sure we can save
            if (IsSaveRequired())
                SaveProject();

            //Hide the form
            Hide();
        }

        #endregion

        #region Content library area

        /// <summary>
        /// Builds category and file nodes under tnRoot for each registry entry of type t. Category
        /// nodes are keyed by type plus category, so "Audio" and "Rock" give the key "AudioRock".
        /// Entries that already have a TreeNodeReference are skipped, so calling this again adds no
        /// duplicates. Audio files that fail to load are left out of the tree and, after the loop,
        /// each is offered for conversion.
        /// </summary>
        private void addContentFromRegistry(TreeNode tnRoot, string type, MediaType t)
        {
            // Bad audio files are collected rather than handled at once, so the conversion dialogs
            // open only after the tree has been built.
            List<MediaFileInfo> badSongs = new List<MediaFileInfo>();
            //go throug list
            foreach (MediaFileInfo mf in Globals.ContentRegistry.GetTypedMedia(t))
            {
                if (null == mf.TreeNodeReference)
                {
                    if (mf.Category == null)
                    {
                        // A missing category is replaced with the localized "other" name and
                        // written back to the entry, so later lookups see the same category.
                        mf.Category = Globals.Language.GetEntry("category.other");
                    }
                    if (t == MediaType.Audio)
                    {
                        try
                        {
                            // The object is built only as a probe; if loading the file throws, the
                            // file counts as unusable audio.
                            new ContentAudioFile(mf.Path);
                        }
                        catch (Exception)
                        {
                            badSongs.Add(mf);
                            continue;
                        }
                    }
                    TreeNode tnCategory = null;
                    //create tree structure:
                    if (!tnRoot.Nodes.ContainsKey(type + mf.Category))
                        tnCategory = tnRoot.Nodes.Add(type + mf.Category, mf.Category, mf.PictureIndexOriginal - 1, mf.PictureIndexOriginal - 1);
                    else
                        tnCategory = tnRoot.Nodes[type + mf.Category];

                    // The file node is keyed by full path. The Tag and TreeNodeReference link the
                    // node and the entry both ways, which later selection and tick code depend on.
                    TreeNode item = tnCategory.Nodes.Add(mf.Path, mf.FileInfo.Name,
                                                        mf.PictureIndexOriginal,
                                                        mf.PictureIndexOriginal);
                    item.Tag = mf;
                    mf.TreeNodeReference = item;

                    // Called once for each node this pass creates, right after it is linked.
                    tickContentLibraryMediaInLoadedProject(item);
                }
                else
                    continue;
            }
            //ask for conversion
            foreach (MediaFileInfo mf in badSongs)
            {
                FormConvert f = new FormConvert(mf.MediaType);
                f.tobeconvertedfilepath = mf.Path;
                // The converted copy goes to the user audio library under the file's category with
                // the same file name, for example UserAudioLibraryPath\Rock\song.mp3 for song.mp3
                // in "Rock".
                f.convertedfilepath = Globals.AppSettings.UserAudioLibraryPath + "\\" + mf.Category + "\\" + Path.GetFileName(mf.Path);
                // The dialogs are modal and shown one after another, one for each bad file.
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Turns a ';'-separated extension list into a file dialog pattern. Example: "avi;wmv"
        /// builds "*.avi;*.wmv;", and the trailing ';' is removed to give "*.avi;*.wmv". An empty
        /// input splits into one empty entry and gives "*.".
        /// </summary>
        private string CreateFilterString(string strExtentions)
        {
            //Result in the form of: "*.asf;*.wmv;*.avi"
            string strFilter = "";

            //Parse out the extentions
            string[] strExts = strExtentions.Split(new char[] { ';' });

            //Go through each now and add it to the filter combining them with ;
            foreach (string strExt in strExts)
            {
                strFilter += "*." + strExt + ";";
            }

            //Trim off the last char - which is ;
            return strFilter.Remove(strFilter.Length - 1);
        }
        /// <summary>
        /// Resets the preview, then sets the preview and action buttons by node depth. Level 0 is a
        /// media-type root: previews are hidden and actions disabled. Level 1 is a category:
        /// actions are enabled and previews hidden. Deeper nodes are files: the player or picture
        /// box matching the file's MediaType is shown.
        /// </summary>
        private void tvContentLibrary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //Make sure any playback stops
                axWindowsMediaPlayer1.Ctlcontrols.stop();
                axWindowsMediaPlayer1.URL = "";
                // The image is detached from the PictureBox before being disposed, so the box
                // never paints a disposed image. Disposing also releases the file that
                // Image.FromFile keeps open.
                Image oldImg = pbPicture.Image;
                pbPicture.Image = null;
                if (oldImg != null)
                    oldImg.Dispose();
                oldImg = null;

                //Reset the media player
                axWindowsMediaPlayer1.URL = "";

                toolTip1.SetToolTip(btnDeleteContent2, Globals.Language.GetEntry("Options.DeleteContentFile"));

                // A null node or a root node gives the fully disabled state.
                if (null == e.Node || 0 == e.Node.Level)
                {
                    axWindowsMediaPlayer1.Visible = false;
                    btnPlayVideo.Visible = false;
                    pbPicture.Visible = false;
                    btnDeleteContent2.Enabled = false;
                    pictureBox8.Enabled = false;
                    btnDeleteContent2.Enabled = false;
                    pictureBoxOpenLocation.Enabled = false;

                    // Grey images stand for the disabled look, since Enabled alone doesn't change
                    // these pictures.
                    pictureBox8.Image = Resources.Tick_64grey;
                    btnDeleteContent2.Image = Resources.Delete_64grey;
                    pictureBoxOpenLocation.Image = Resources.open_locationgrey;
                    
                }
                else if (1 == e.Node.Level)
                {
                    pictureBox8.Enabled = true;
                    btnDeleteContent2.Enabled = true;
                    pictureBoxOpenLocation.Enabled = true;
                    pictureBox8.Image = Resources.Tick_64;
                    btnDeleteContent2.Image = Resources.Delete_64;
                    pictureBoxOpenLocation.Image = Resources.open_location;
                    axWindowsMediaPlayer1.Visible = false;
                    btnPlayVideo.Visible = false;
                    pbPicture.Visible = false;
                }
                else
                {
                    // File nodes carry their MediaFileInfo in Tag, set by addContentFromRegistry
                    // and PlaceNewMediaFileIntoTree.
                    MediaFileInfo mfi = (MediaFileInfo)e.Node.Tag;
                    if (MediaType.Video == mfi.MediaType)
                    {
                        axWindowsMediaPlayer1.Visible = true;
                        btnPlayVideo.Visible = true;
                        pbPicture.Visible = false;

                        //Set the new Url
                        axWindowsMediaPlayer1.URL = mfi.Path;
                        // Video previews are muted and started at once through btnPlayVideo_Click,
                        // which plays because the player was stopped at the top of this handler.
                        axWindowsMediaPlayer1.settings.mute = true;
                        btnPlayVideo_Click(sender, e);

                    }
                    else if (MediaType.Picture == mfi.MediaType)
                    {
                        axWindowsMediaPlayer1.Visible = false;
                        btnPlayVideo.Visible = false;
                        pbPicture.Visible = true;

                        //Set the new Url
                        pbPicture.Image = Image.FromFile(mfi.Path.Replace('\\', Path.DirectorySeparatorChar));
                        btnDeleteContent2.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent2, Globals.Language.GetEntry("Options.Delete"));
                    }
                    else if (MediaType.Audio == mfi.MediaType)
                    {
                        axWindowsMediaPlayer1.Visible = true;
                        btnPlayVideo.Visible = true;
                        pbPicture.Visible = false;
                        //Set the new Url
                        axWindowsMediaPlayer1.URL = mfi.Path;
                        // Audio keeps its sound and is not started automatically; the user starts
                        // it with btnPlayVideo.
                        axWindowsMediaPlayer1.settings.mute = false;
                        btnDeleteContent2.Enabled = true;
                        toolTip1.SetToolTip(btnDeleteContent2, Globals.Language.GetEntry("Options.Delete"));
                    }
                    // Whatever the media type, a file node ends with the tick, delete and
                    // open-location actions enabled.
                    pictureBox8.Enabled = true;
                    btnDeleteContent2.Enabled = true;
                    pictureBoxOpenLocation.Enabled = true;
                    pictureBox8.Image = Resources.Tick_64;
                    btnDeleteContent2.Image = Resources.Delete_64;
                    pictureBoxOpenLocation.Image = Resources.open_location;
                    toolTip1.SetToolTip(btnDeleteContent2, Globals.Language.GetEntry("Options.Delete"));
                }
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show("File \"" + ex.Message + "\" is not found.", Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A file that no longer exists is removed from the tree once its error has been
                // shown.
                tvContentLibrary.SelectedNode.Remove();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Chooses between play and stop from the player's actual playState, not from
        /// btnPlayVideo.Tag, which is only written here. Stopping also clears the URL, so a later
        /// play click has nothing to play until the node is selected again.
        /// </summary>
        private void btnPlayVideo_Click(object sender, EventArgs e)
        {
            //Stop the player if it is playing
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPlaying)
            {
                axWindowsMediaPlayer1.Ctlcontrols.play();

                //Update the UI
                btnPlayVideo.Tag = "Play";
                btnPlayVideo.Image = Resources.stop;
                toolTip1.SetToolTip(btnPlayVideo, Globals.Language.GetEntry("Options.Stop"));
            }
            else
            {
                axWindowsMediaPlayer1.Ctlcontrols.stop();

                //Update the UI
                btnPlayVideo.Tag = "Stop";
                btnPlayVideo.Image = Resources.Play;
                axWindowsMediaPlayer1.URL = "";
                toolTip1.SetToolTip(btnPlayVideo, Globals.Language.GetEntry("Options.Play"));
            }
        }

        /// <summary>
        /// Keeps the button image in step with the real play state, including when media ends on
        /// its own without a click.
        /// </summary>
        private void axWMP_PlayStateChange_ContentLib(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            //Now check the play state - that will catch any times the video stopped on its own
            //before the user hit the stop button
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                //Update the UI
                btnPlayVideo.Image = Resources.stop;
                toolTip1.SetToolTip(btnPlayVideo, Globals.Language.GetEntry("Options.Stop"));
            }
            else
            {
                //Update the UI
                btnPlayVideo.Image = Resources.Play;
                toolTip1.SetToolTip(btnPlayVideo, Globals.Language.GetEntry("Options.Play"));
            }
        }

        /// <summary>
        /// Adds files chosen in a multi-select dialog to the library. A single category is asked
        /// for once and applied to every file. A file that AddFileToLibrary rejects triggers a
        /// Yes/No/Cancel prompt; only Yes calls ConvertFile, while No and Cancel both just move on
        /// to the next file.
        /// </summary>
        private void btnAddContent_Click_ContentLib(object sender, EventArgs e)
        {
            try
            {
                string filter = "";

                //for some reason avi and wmv can't be chosen with the standard filters so I changed the string to "all supported formats".
                filter += "All files (*.*)|*.*";
                // Each entry reads "<label>|<patterns>", for example "Video|*.avi;*.wmv" from a
                // supported list of "avi;wmv".
                filter += "|"+Globals.Language.GetEntry("Options.Video")+"|" + CreateFilterString(Resources.strSupportedVideoFormats) ;
                filter += "|"+Globals.Language.GetEntry("Options.Pictures")+"|" + CreateFilterString(Resources.strSupportedImageFormats) ;
                filter += "|"+Globals.Language.GetEntry("Options.Audio")+"|" + CreateFilterString(Resources.strSupportedAudioFormats) ;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = true;
                dlg.Filter = filter;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //Check to see if they cancled
                    if (0 == dlg.FileNames.Length)
                        return;
                    //Ask for folder name
                    FormCategoryNamePicker catF = new FormCategoryNamePicker(Globals.Language.GetEntry("category.other"));
                    if(DialogResult.OK == catF.ShowDialog())
                    {
                        for (int i = 0; i < dlg.FileNames.Length; i++)
                        {
                            string path = dlg.FileNames[i];
                            // The category chosen once is passed for every file; AddFileToLibrary
                            // may replace it when its own conversion dialog succeeds.
                            if (!AddFileToLibrary(path, catF.SelectedCategory))
                            {
                                StringBuilder sb = new StringBuilder(Globals.Language.GetEntry("oneOfFiletypesUnsupportedOrMediaBrokenOrTooShort"));
                                sb.AppendLine();
                                sb.AppendLine();
                                sb.Append(Globals.Language.GetEntry("tryToConvertIt"));
                                DialogResult res = MessageBox.Show(
                                        sb.ToString(),
                                        SmideoSettings.ProjectSettings.AppName, 
                                        MessageBoxButtons.YesNoCancel, 
                                        MessageBoxIcon.Question, 
                                        MessageBoxDefaultButton.Button1);
                                if (res == DialogResult.Yes)
                                {
                                    ConvertFile(path);
                                }
                            }
                        }    
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Globals.Language.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tries to add media file to ContentLibrary. If file is currently unusable it returns false.
        /// </summary>
        /// <param name="path">path of the media file</param>
        /// <param name="category">the category the file will be placed into</param>
        /// <returns> true, if file can actually be used</returns>
        private bool AddFileToLibrary(string path, string category)
        {
            // Extensions on the after-conversion list are sent through FormConvert before anything
            // else. MediaFileInfo then sets the type: video gets a media detector, and audio is
            // always run through ConvertAudioToMp3. If either step throws, conversion is tried
            // once more as a fallback. An exception outside that path, or a NotSupported type,
            // returns false.
            MediaFileInfo mf;
            try
            {
                FileInfo fi = new FileInfo(path);
                // The extension is compared in lower case without its dot, for example "MOV"
                // becomes "mov", with each entry of the list.
                if (Array.IndexOf(Resources.strSupportedVideoFormatsAfterConversion.Split(';'), fi.Extension.ToLower().TrimStart('.')) >= 0)
                {
                    FormConvert f = new FormConvert(MediaType.Video);
                    f.tobeconvertedfilepath = fi.FullName;
                    // The conversion output base name is the full source name plus ".c", so
                    // "clip.mov" gives "clip.mov.c" before the converter adds its extension.
                    f.convertingToFilePathWihtoutExtension = fi.FullName + ".c";
                    f.ShowDialog();
                    // If conversion didn't succeed, the original path and category are kept and
                    // processing continues with the original file.
                    if (f.successful)
                    {
                        path = f.convertedfilepath;
                        category = f.ChosenCategory;
                    }
                }
                mf = new MediaFileInfo(path);
                if (mf.MediaType == MediaType.Video || mf.MediaType == MediaType.Audio)
                {
                    // Only video and audio get the category here; pictures receive it in
                    // PlaceNewMediaFileIntoTree.
                    mf.Category = category;
                    try
                    {
                        if (mf.MediaType == MediaType.Video)
                        {
                            mf.CreateMediaDetector();
                        }
                        else
                        {
                            // mf.Path changes to the mp3 output, so the local path is updated to
                            // match.
                            mf = ConvertAudioToMp3(mf);
                            path = mf.Path;
                        }
                    }
                    catch (Exception)
                    {
                        //when language settings are not correct it can't directshow get the right values. it returns the empty string or a mixture (length like the correct one but some chars don't fit in). so to get it to work just convert the file
                        try
                        {
                            if (mf.MediaType == MediaType.Video)
                            {
                                // mf is passed by ref and is replaced when the converted file
                                // exists.
                                path = ConvertVideo(path, ref mf);
                            }
                            else
                            {
                                mf = ConvertAudioToMp3(mf);
                                path = mf.Path;
                            }
                        }
                        catch (Exception)
                        {
                            // A failed fallback conversion makes the file unusable and returns
                            // false.
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Pictures pass this check, but media still NotSupported after the conversion attempts
            // are rejected.
            if (mf.MediaType == MediaType.NotSupported)
            {
                return false;
            }
            //convert flv
            if (Path.GetExtension(mf.Path).ToLower().EndsWith("flv"))
            {
                path = ConvertVideo(path, ref mf);
            }

            // Writing the final path back keeps mf.Path equal to the key the tree node is created
            // with.
            mf.Path = path;
            PlaceNewMediaFileIntoTree(mf, category, true);

            return true;
        }

        /// <summary>
        /// Finds the category node by the key media type plus category anywhere in the tree,
        /// expands it and selects it. If a file node there already has the same path, that node and
        /// its MediaFileInfo are reused; otherwise a node is added. Without a category node, one is
        /// created under the root node whose key is the media type name. The entry is then linked
        /// to the project, to the registry for outside files, and to the tick count.
        /// </summary>
        private void PlaceNewMediaFileIntoTree(MediaFileInfo mf, string category, bool addToContentRegistry)
        {


            if (category == null || category == "")
            {
                // A null or empty category falls back to "converted".
                category = "converted";
            }
            string path = mf.Path;
            //check if category branch exists
            TreeNode[] tna = tvContentLibrary.Nodes.Find(mf.MediaType.ToString() + category, true);
            TreeNode parent = null;
            TreeNode node = null;
            if (tna.Length > 0)
            {
                parent = tna[0];
                parent.Expand();
                //jump to category
                tvContentLibrary.SelectedNode = parent;
                parent.EnsureVisible();
                bool found = false;
                //check whether filepath exists:
                foreach (TreeNode subnode in parent.Nodes)
                {
                    try
                    {
                        // A node whose Tag is null or is not a MediaFileInfo throws here; the
                        // error is written to the console and the scan continues.
                        if (((MediaFileInfo)subnode.Tag).Path == path)
                        {
                            found = true;
                            node = subnode;
                            // On a duplicate path the existing MediaFileInfo replaces mf, so the
                            // steps below update the object already in the tree; with no break,
                            // the last match wins.
                            mf = (MediaFileInfo)node.Tag;
                        }
                    }
                    catch (Exception x)
                    {
                        Console.WriteLine(x.Message + path + subnode.Text);
                    }

                }
                if (!found)
                {
                    // The new node is keyed by path and starts with the tick image.
                    node = parent.Nodes.Add(path, Path.GetFileName(path), Constants.PictureIndexTick, Constants.PictureIndexTick);
                    node.Tag = mf;
                }
            }
            else
            {
                // NotSupported media are only turned away when a new category would have to be
                // created.
                if (mf.MediaType == MediaType.NotSupported)
                {
                    MessageBox.Show(Globals.Language.GetEntry("oneOfFiletypesUnsupportedOrMediaBrokenOrTooShort"));
                    return;
                }
                // Needs a node whose key is the media type name, such as "Video"; if none exists,
                // indexing [0] throws.
                TreeNode root = tvContentLibrary.Nodes.Find(mf.MediaType.ToString(), true)[0];
                TreeNode categoryNode = root.Nodes.Add(mf.MediaType.ToString() + category, category, mf.PictureIndexOriginal - 1, mf.PictureIndexOriginal - 1);

                node = categoryNode.Nodes.Add(mf.Path, Path.GetFileName(mf.Path), Constants.PictureIndexTick, Constants.PictureIndexTick);
                node.Tag = mf;
            }
            //tag it to the project
            mf.Category = category;
            // Only files outside the content library folder are recorded in the registry, and only
            // when addToContentRegistry is true.
            if(!mf.IsInContentLibraryFolder)
            {
                if(addToContentRegistry)
                {
                    Globals.ContentRegistry.AddExternalMediaFileLocation(mf);
                }
            }
            // The entry is added to ProjectMediaFiles on every call, including when an existing
            // node was reused.
            ProjectMediaFiles.Add(mf);
            if (mf.MediaType == MediaType.Video || mf.MediaType == MediaType.Picture)
            {
                // Only videos and pictures raise the ticked count; audio does not.
                tickedVideosAndPicturesIncrease(node);
            }
            mf.TreeNodeReference = node;
            mf.Category = category;
        }

        /// <summary>
        /// Returns mf unchanged unless it is Audio or NotSupported. The target is
        /// UserAudioLibraryPath\&lt;Category&gt;\&lt;name&gt;.converted, so song.wma in "Rock"
        /// gives ...\Rock\song.converted. An existing target is reused without converting.
        /// Otherwise the converter is started in the background and mf is returned at once,
        /// pointing at the output, which may still be being written.
        /// </summary>
        private MediaFileInfo ConvertAudioToMp3(MediaFileInfo mf)
        {
            if (mf.MediaType != MediaType.Audio && mf.MediaType != MediaType.NotSupported)
                return mf;
            string strCategoryFolder = Globals.AppSettings.UserAudioLibraryPath + @"\" + mf.Category;
            string path = strCategoryFolder + @"\" + Path.GetFileNameWithoutExtension(mf.Path) + ".converted";

            if (File.Exists(path))
            {
                // A reused target already sits inside the library folder, so it is marked as such.
                mf.IsInContentLibraryFolder = true;
                mf.Path = path;
                return mf;
            }
            // The category folder is created on first use.
            if (!Directory.Exists(strCategoryFolder))
                Directory.CreateDirectory(strCategoryFolder);
            Mp3Converter m = new Mp3Converter(mf.Path, path, Mp3Converter.Mp3Quality.Low);
            m.Output += new Converter.OutputEventHandler(con_Output);
            m.Completed += new EventHandler(con_Completed);

            // The counter goes up before the conversion starts, so con_Completed can never
            // decrement it before it has been incremented.
            converterLock++;
            m.ConvertAsync();


            // mf is updated to the converter's output name and the Audio type at once, without
            // waiting for Completed.
            mf.Path = m.OutFileName;
            mf.MediaType = MediaType.Audio;
            mf.pictureIndexOriginal = Constants.PictureIndexAudio;
            mf.MediaTypeLocalizedString = C.L.GetEntry("Options.Audio");
            // Whether the file counts as a library file is decided by the output path containing
            // the audio library path.
            mf.IsInContentLibraryFolder = mf.Path.Contains(Globals.AppSettings.UserAudioLibraryPath);
            return mf;
        }

        /// <summary>
        /// Runs when a background conversion finishes. It decrements converterLock; then, inside
        /// the InvokeRequired branch, it shows the ticked count with a ready text, and once the
        /// count is zero and triedAccessingBeforeConversionFisished is set, it tells the user
        /// conversion has finished.
        /// </summary>
        private void con_Completed(object sender, EventArgs e)
        {
            converterLock--;
            if (me.InvokeRequired)
            {
                this.Invoke(
                    (ThreadStart)delegate()
                    {
                        labelChosenFiles.Text = tickedVideosAndPictures + Globals.Language.GetEntry("project.labels.labelChosenFiles") + "... " + Globals.Language.GetEntry("ready"); ;
                        if (converterLock == 0 && triedAccessingBeforeConversionFisished)
                            MessageBox.Show(Globals.Language.GetEntry("ConversionFinishedYouCanGoOnNow"));
                    });
            }
        }

        /// <summary>
        /// Shows converter progress on the label, cut to its first 20 characters, so a 35-character
        /// line shows its first 20. A null or empty line shows a single space.
        /// </summary>
        private void con_Output(Converter converter, string text)
        {
            string firstText;
            if (!string.IsNullOrEmpty(text))
            {
                if (text.Length > 20)
                    firstText = text.Substring(0, 20);
                else
                    firstText = text;
            }
            else
            {
                firstText = " ";
            }
            // The label update runs only inside this InvokeRequired branch, on the UI thread.
            if (me.InvokeRequired)
            {
                this.Invoke(
                (ThreadStart)delegate()
                {
                    labelChosenFiles.Text = Globals.Language.GetEntry("converting") + firstText;
                });
            }
        }

        /// <summary>
        /// Runs a modal FormConvert on path. When the converted file exists, mf is replaced through
        /// ref by a MediaFileInfo for it. The returned path changes only if that new entry is a
        /// video; otherwise the original path is returned and mf describes the converted file.
        /// </summary>
        private string ConvertVideo(string path, ref MediaFileInfo mf)
        {
            FormConvert f = new FormConvert(mf.MediaType);
            f.tobeconvertedfilepath = path;
            f.ShowDialog(this);
            if (null != f.convertedfilepath && File.Exists(f.convertedfilepath))
            {
                mf = new MediaFileInfo(f.convertedfilepath);
                //check whether conversion went through
                if (mf.MediaType == MediaType.Video)
                {
                    //Create a new media detector to the file
                    mf.CreateMediaDetector();

                    path = f.convertedfilepath;
                }
            }
            return path;
        }

        /// <summary>
        /// Adds supported files from the top level of a chosen folder under one category. The three
        /// filter strings are joined with ';' and split again into single patterns such as "*.avi"
        /// and "*.jpg", and each pattern is searched separately. Files AddFileToLibrary rejects
        /// each add one line to a single warning shown at the end.
        /// </summary>
        private void commandLinkAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //Check to see if they cancled
                    if (0 == dlg.SelectedPath.Length)
                        return;
                    //Ask for folder name
                    FormCategoryNamePicker catF = new FormCategoryNamePicker(Globals.Language.GetEntry("category.other"));
                    if (DialogResult.OK == catF.ShowDialog())
                    {
                        StringBuilder sbAllowedExtension = new StringBuilder();
                        sbAllowedExtension.Append(CreateFilterString(Resources.strSupportedVideoFormats));
                        sbAllowedExtension.Append(";");
                        sbAllowedExtension.Append(CreateFilterString(Resources.strSupportedImageFormats));
                        sbAllowedExtension.Append(";");
                        sbAllowedExtension.Append(CreateFilterString(Resources.strSupportedAudioFormats));
                        string[] extensions = sbAllowedExtension.ToString().Split(';');
                        List<string> files = new List<string>();
                        foreach (string filter in extensions)
                        {
                            // Each pattern is searched on its own, so a file matching two patterns
                            // is listed, and added, twice.
                            string[] searchResult = Directory.GetFiles(dlg.SelectedPath, filter);
                            files.AddRange(searchResult);
                        }
                        StringBuilder errorMessage = new StringBuilder();

                        foreach (string file in files)
                        {
                            if (!AddFileToLibrary(file, catF.SelectedCategory))
                            {
                                errorMessage.AppendLine(Globals.Language.GetEntry("oneOfFiletypesUnsupportedOrMediaBrokenOrTooShort"));
                            }
                        }
                        if (errorMessage.Length > 0)
                        {
                            MessageBox.Show(errorMessage.ToString(), Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while scanning or adding ends the whole folder import and shows one
                // error message.
                MessageBox.Show(Globals.Language.GetEntry("FormDownloadYT.Download.Error") + ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion
    }
}
