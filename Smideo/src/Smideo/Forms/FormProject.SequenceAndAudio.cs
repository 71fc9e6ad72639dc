/*
 * Event handlers of the project form for two wizard steps: building the video sequence on
 * PlayContentPanel and arranging the audio track. Content loaded by a background worker becomes
 * timeline buttons whose Tag holds the content object, and later handlers read and edit that
 * object through PlayContentPanel.SelectedItem.Tag. Video chunk playback uses axWMP, and
 * timerPlayChunk ends it after the chunk's user length. axWMP.Tag is 1 when a start-slider preview
 * started the playback, so the play button pauses and resumes it instead of restarting it. The
 * audio side fills tvAudioContent from library folders and the content registry, plays the
 * selected file through m_AudioPlayer, and moves files into manageAudioPanel.AudioLayout by
 * double-click or drag, where each item's fade settings are edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;


using GaldaDex.Controls;

using Smideo.Helpers;
using Smideo.Properties;

using Resources = Smideo.Properties.Resources;


namespace Smideo.Forms
{
  #region FormProject

  /// <summary>
  /// the project form/function
  /// </summary>
  public partial class FormProject : Form
  {
    /// <summary>
    /// Runs when the background load has finished and m_lstContent holds the loaded items. It
    /// appends them to PlayContentPanel in order after m_btnAfter, then releases the list. Any
    /// exception, including a null list or a failed cast, shows the localized error and drops the
    /// list.
    /// </summary>
    private void bwAddToVideoSequence_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      try
      {
        pnStatus.Visible = false;
        // Only the first button inserted in this batch becomes the selection, so the editor shows
        // the start of what was just added.
        bool lSelectFirst = true;
        // Set when a picture goes into toolbox group 1, so that the group is expanded once at the
        // end.
        bool lPicturesAdded = false;

        foreach (Smideo.Content.ContentFile lFile in m_lstContent)
        {
          // Video files are split into chunks, and each chunk object itself becomes a button's
          // Tag, with no new object built.
          if (lFile.Type == "video")
          {
            Content.ContentVideoFile lVideo = (Content.ContentVideoFile)lFile;
            foreach (Content.ContentVideoChunk lChunk in lVideo.Chunks)
            {
              Button lChunkButton = PlayContentPanel.InsertItem(lChunk.Name, lChunk.Image, m_btnAfter, false);
              lChunkButton.Tag = lChunk;
              toolTip1.SetToolTip(lChunkButton, Globals.Language.GetEntry("Video") + ": " + Path.GetFileName(lChunk.FileName));
              // m_btnAfter advances to each new button, so the next insert lands after it and the
              // batch keeps its list order.
              m_btnAfter = lChunkButton;
              if (lSelectFirst)
              {
                PlayContentPanel.SelectedItem = lChunkButton;
                lSelectFirst = false;
              }
            }
            // Skips the copy-and-insert path below, which handles the non-video items.
            continue;
          }

          // Pictures, texts and other items are inserted as a new object built from the loaded
          // one, so the button's Tag is a separate instance from the list entry.
          Smideo.Content.ContentFile lCopy = null;
          bool lAlreadyInToolbox = false;

          if (lFile.Type == "picture")
          {
            lCopy = new Content.ContentPictureFile((Content.ContentPictureFile)lFile);
            // A picture already shown in group 1 is matched by FileName and not added twice. The
            // toolbox item keeps the original loaded object, while the timeline button gets the
            // new one.
            foreach (ToolboxItem lTbi in m_tbgGroups[1].Controls)
            {
              Smideo.Content.ContentFile lExisting = (Smideo.Content.ContentFile)lTbi.Tag;
              if (lExisting.FileName == lFile.FileName)
              {
                lAlreadyInToolbox = true;
                break;
              }
            }

            if (!lAlreadyInToolbox)
            {
              ToolboxItem lNewItem = new ToolboxItem(toolboxContent, 0);
              lNewItem.Image = lFile.Image;
              lNewItem.Text = lFile.Name;
              lNewItem.Tag = lFile;
              m_tbgGroups[1].AddItem(lNewItem);
              lPicturesAdded = true;
            }
          }
          else if (lFile.Type == "text")
          {
            lCopy = new Content.ContentText((Content.ContentText)lFile);
          }
          else
          {
            // Any type other than video, picture or text is treated as a video chunk; if the cast
            // fails, the exception ends the whole batch in the catch.
            lCopy = new Content.ContentVideoChunk((Content.ContentVideoChunk)lFile);
          }

          Button lButton = PlayContentPanel.InsertItem(lCopy.Name, lCopy.Image, m_btnAfter, false);
          lButton.Tag = lCopy;

          if (lCopy.Type == "picture")
          {
            toolTip1.SetToolTip(lButton, Globals.Language.GetEntry("Picture") + ": " + Path.GetFileName(lCopy.FileName));
          }
          else if (lCopy.Type == "text")
          {
            // For text items FileName is shown whole on its own line, without being reduced by
            // Path.GetFileName.
            toolTip1.SetToolTip(lButton, Globals.Language.GetEntry("Text") + ":\r\n" + lCopy.FileName);
          }
          else
          {
            toolTip1.SetToolTip(lButton, Globals.Language.GetEntry("Video") + ": " + Path.GetFileName(lCopy.FileName));
          }

          m_btnAfter = lButton;
          if (lSelectFirst)
          {
            PlayContentPanel.SelectedItem = lButton;
            lSelectFirst = false;
          }
        }

        if (lPicturesAdded)
        {
          m_tbgGroups[1].Expand();
        }

        // Clearing the drag item and the list ends this add; a later run needs a fresh list.
        m_tbiDragItem = null;
        m_lstContent.Clear();
        m_lstContent = null;
      }
      catch (Exception ex)
      {
        MessageBox.Show(Globals.Language.GetEntry("Error0023") + ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        m_lstContent = null;
      }
    }

    /// <summary>
    /// Drag source for the timeline. While the left button is held and a toolbox item is pending,
    /// that item is dragged with a Move effect; any move without the left button drops the pending
    /// item.
    /// </summary>
    void PlayContentPanel_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        if (m_tbiDragItem != null)
        {
          PlayContentPanel.DoDragDrop(m_tbiDragItem, DragDropEffects.Move);
        }
      }
      else
      {
        m_tbiDragItem = null;
      }
    }

    /// <summary>
    /// starts / stops the playback of the current video content
    /// </summary>
    private void btnPlayVideoContent_Click(object sender, EventArgs e)
    {
      //destroy audio
      axWMP.settings.mute = true;
      
      // btnPlayVideoContent.Tag is "Play" while a chunk plays and "Stop" otherwise, as set by
      // axWMP_PlayStateChange. axWMP.Tag is 1 after a start-slider preview began and 0 after the
      // stop timer fired.
      try
      {
        lock (btnPlayVideoContent)
        {
          if ("Play" != (string)btnPlayVideoContent.Tag)
          {
            // Tag 1 means a preview was paused part way, so playback resumes from the current
            // position instead of jumping back to the chunk start.
            if (1 == (int)axWMP.Tag)
            {
              // The stop timer gets only what is left of the clip from the paused position.
              var lResumedChunk = (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
              // Worked example: UserStartTime 10, UserLength 20 and a pause at 25.5 s give (30 -
              // 25.5) × 1000 = 4500 ms. A position at or past the end gives 0 or less, which
              // Math.Max lifts to 1 ms.
              timerPlayChunk.Interval = Math.Max(1, (int)((lResumedChunk.UserStartTime + lResumedChunk.UserLength - axWMP.Ctlcontrols.currentPosition) * 1000));
              timerPlayChunk.Start();
              axWMP.Ctlcontrols.play();
            }
            else
            {
              var lCurrentChunk = (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
              // A fresh play always starts at the user's start point and runs for the full user
              // length; for example, UserLength 8 gives an 8000 ms timer.
              axWMP.Ctlcontrols.currentPosition = lCurrentChunk.UserStartTime;
              //destroy audio
              axWMP.settings.volume = 0;

              var lChunk = (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
              timerPlayChunk.Interval = lChunk.UserLength * 1000;
              timerPlayChunk.Start();
              axWMP.Ctlcontrols.play();
            }
            // The sliders are locked while playing so the chunk range cannot change under the
            // running timer.
            trackBarVideoContentStart.Enabled = false;
            trackBarVideoContentLength.Enabled = false;

            axWMP_PlayStateChange(true);
          }
          else
          {
            // A preview is paused so that a later click can resume it, while normal playback is
            // stopped.
            if (1 == (int)axWMP.Tag)
            {
              axWMP.Ctlcontrols.pause();
            }
            else
            {
              axWMP.Ctlcontrols.stop();
            }
            timerPlayChunk.Stop();
            axWMP_PlayStateChange(false);

            trackBarVideoContentStart.Enabled = true;
            trackBarVideoContentLength.Enabled = true;
          }
        }
      }
      catch (Exception)
      {
        //could probably safely be ignored
      }
    }

    /// <summary>
    /// sets the apperance of the playback button
    /// </summary>
    private void axWMP_PlayStateChange(bool toPlaying)
    {
      // False shows the play image and sets Tag to "Stop"; true shows the stop image and sets Tag
      // to "Play". btnPlayVideoContent_Click reads this Tag to pick its branch.
      if (!toPlaying)
      {
        btnPlayVideoContent.Image = Resources.Play;
        btnPlayVideoContent.Tag = "Stop";
        toolTip1.SetToolTip(btnPlayVideoContent, Globals.Language.GetEntry("PlaybackVideo"));
        return;
      }

      if (toPlaying)
      {
        btnPlayVideoContent.Image = Resources.stop;
        btnPlayVideoContent.Tag = "Play";
        toolTip1.SetToolTip(btnPlayVideoContent, Globals.Language.GetEntry("StopPlayback"));
      }
    }

    /// <summary>
    /// stops playback of video chunk
    /// </summary>
    private void timerPlayChunk_Tick(object sender, EventArgs e)
    {
      // Fires once the chunk's time is up. The click handler, with the button Tag at "Play", takes
      // its stop branch, which pauses while axWMP.Tag is still 1. Only then is axWMP.Tag reset to
      // 0, so the next click starts from UserStartTime.
      timerPlayChunk.Stop();
      btnPlayVideoContent_Click(null, null);
      axWMP.Tag = 0;
    }

    /// <summary>
    /// Slider units are whole seconds. Moving the slider sets the chunk's user start, shows it as
    /// mm:ss, seeks the player there and limits the length slider to what remains of the chunk.
    /// </summary>
    private void trackBarVideoContentStart_Scroll(object sender, EventArgs e)
    {
      try
      {
        Content.ContentVideoChunk lChunk =
          (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
        //1 unit == 1 second
        lChunk.UserStartTime = trackBarVideoContentStart.Value;
        // Example: a start of 75 s shows as "01:15".
        lbVideoContentStart.Text =
          (lChunk.UserStartTime / 60).ToString("00") + ":" +
          (lChunk.UserStartTime % 60).ToString("00");

        axWMP.Ctlcontrols.currentPosition = lChunk.UserStartTime;

        // Stop then Start restarts the delay on every scroll step, so the preview plays only once
        // the slider has rested for the timer's interval.
        timerVideoContentStartChanged.Stop();
        timerVideoContentStartChanged.Start();


        // Example: Length 60, StartTime 0 and UserStartTime 45 give a maximum of 15. A UserLength
        // of 20 is then cut to 15 and the label set to "00:15".
        trackBarVideoContentLength.Maximum = lChunk.Length
          + lChunk.StartTime - lChunk.UserStartTime;
        if (lChunk.UserLength > trackBarVideoContentLength.Maximum)
        {
          lChunk.UserLength = trackBarVideoContentLength.Maximum;
          trackBarVideoContentLength.Value = lChunk.UserLength;
          lbVideoContentLength.Text = (lChunk.UserLength / 60).ToString("00") +
            ":" + (lChunk.UserLength % 60).ToString("00");
        }
        // The length slider stays usable only when more than 5 seconds remain after the start.
        trackBarVideoContentLength.Enabled = trackBarVideoContentLength.Maximum > 5;
      }
      catch (Exception)
      {
        //can be ignored save for debugging, it happens whenever
        //we do not currently have a video. because then there
        //is no selected item to be found.
      }
    }

    /// <summary>
    /// Writes the length slider's seconds into the selected chunk and shows them as mm:ss; the stop
    /// timer reads UserLength at the next play.
    /// </summary>
    private void trackBarVideoContentLength_Scroll(object sender, EventArgs e)
    {
      try
      {
        Content.ContentVideoChunk lChunk =
          (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
        lChunk.UserLength = trackBarVideoContentLength.Value;
        lbVideoContentLength.Text =
          (lChunk.UserLength / 60).ToString("00") + ":" +
          (lChunk.UserLength % 60).ToString("00");
      }
      catch (Exception)
      {
        //can be ignored save for debugging, it happens whenever
        //we do not currently have a video. because then there
        //is no selected item to be found.
      }
    }

    /// <summary>
    /// Delayed preview after the start slider settles. It plays muted from the position set while
    /// scrolling, for UserLength seconds, and sets axWMP.Tag to 1 so the play button pauses and
    /// resumes this preview instead of restarting it.
    /// </summary>
    private void timerVideoContentStartChanged_Tick(object sender, EventArgs e)
    {  
      axWMP.settings.mute = true;
      timerVideoContentStartChanged.Stop();
      Content.ContentVideoChunk lChunk =
        (Content.ContentVideoChunk)PlayContentPanel.SelectedItem.Tag;
      timerPlayChunk.Interval = lChunk.UserLength * 1000;
      timerPlayChunk.Start();
      axWMP.Tag = 1;
      axWMP.Ctlcontrols.play();

      axWMP_PlayStateChange(true);
    }

    /// <summary>
    /// Writes the display time into the selected text or picture. For any other item the picture
    /// cast fails and is ignored, so video chunks keep their length.
    /// </summary>
    private void nudPictureContentTimeToShow_ValueChanged(object sender, EventArgs e)
    {
      
      // The tick mark is hidden on any change and shown again only after buttonSecondsAll_Click
      // copies the value to every picture.
      buttonticksmall.Visible = false;
      Smideo.Content.ContentFile lFile =
        (Smideo.Content.ContentFile)PlayContentPanel.SelectedItem.Tag;

      if (lFile.Type == "text")
      {
        Content.ContentText lText = (Content.ContentText)lFile;
        lText.TimeToShow = (int)nudPictureContentTimeToShow.Value;
      }
      else
      {
        try
        {
          Content.ContentPictureFile lPicture =
            (Content.ContentPictureFile)lFile;
          lPicture.TimeToShow = (int)nudPictureContentTimeToShow.Value;
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// Title and subtitle edits go straight into the selected item's content object; with nothing
    /// selected, the text is not stored anywhere.
    /// </summary>
    private void txtContentTitle_TextChanged(object sender, EventArgs e)
    {
      if (PlayContentPanel.SelectedItem == null)
        return;

      Smideo.Content.ContentFile lFile =
        (Smideo.Content.ContentFile)PlayContentPanel.SelectedItem.Tag;
      lFile.Title = txtContentTitle.Text;
    }

    private void btnSetTitleColor_Click(object sender, EventArgs e)
    {
      if (PlayContentPanel.SelectedItem == null)
        return;

      // The dialog opens on the text box's current colour, and on OK the same colour is set on
      // both the box and the content, so the two stay matched.
      ColorDialog lColorPicker = new ColorDialog();
      lColorPicker.Color = txtContentTitle.ForeColor;
      if (DialogResult.OK == lColorPicker.ShowDialog())
      {
        Smideo.Content.ContentFile lFile =
          (Smideo.Content.ContentFile)PlayContentPanel.SelectedItem.Tag;
        txtContentTitle.ForeColor = lColorPicker.Color;
        lFile.TitleColor = lColorPicker.Color;
      }
    }

    private void txtContentSubTitle_TextChanged(object sender, EventArgs e)
    {
      if (PlayContentPanel.SelectedItem == null)
        return;

      Smideo.Content.ContentFile lFile =
        (Smideo.Content.ContentFile)PlayContentPanel.SelectedItem.Tag;
      lFile.SubTitle = txtContentSubTitle.Text;
    }

    private void btnSetSubTitleColor_Click(object sender, EventArgs e)
    {
      if (PlayContentPanel.SelectedItem == null)
        return;

      // Same flow as the title colour, applied to the subtitle box and the SubTitleColor of the
      // content.
      ColorDialog lColorPicker = new ColorDialog();
      lColorPicker.Color = txtContentSubTitle.ForeColor;
      if (DialogResult.OK == lColorPicker.ShowDialog())
      {
        Smideo.Content.ContentFile lFile =
          (Smideo.Content.ContentFile)PlayContentPanel.SelectedItem.Tag;
        txtContentSubTitle.ForeColor = lColorPicker.Color;
        lFile.SubTitleColor = lColorPicker.Color;
      }
    }
    /// <summary>
    /// We want all Videoclips and pictures as well
    /// </summary>
    private void buttonAlle_Click(object sender, EventArgs e)
    {
      //Videoclips
      foreach (ToolboxItem lTbi in m_tbgGroups[0].Controls)
      {
        // Video items are pressed one at a time directly, as if clicked; only the pictures go
        // through AddAllToolboxItems with the progress display.
        toolboxContent_ItemPressed(lTbi, new ToolboxEventArgs(lTbi));
      }

      //Pictures
      List<ToolboxItem> lList = new List<ToolboxItem>();

      // The picture items are gathered into a list because AddAllToolboxItems takes a List.
      foreach (ToolboxItem lTbi in m_tbgGroups[1].Controls)
      {
        lList.Add(lTbi);
      }
      AddAllToolboxItems(lList);
    }

    /// <summary>
    /// Copies the current display time to every picture on the timeline, leaving texts and video
    /// chunks as they are. Each control in the panel is cast to Button and its Tag to ContentFile.
    /// </summary>
    private void buttonSecondsAll_Click(object sender, EventArgs e)
    {
      foreach (Button btn in PlayContentPanel.Controls)
      {
        Smideo.Content.ContentFile lFile = (Content.ContentFile)btn.Tag;

        if (lFile.Type == "picture")
        {
          Smideo.Content.ContentPictureFile lPicture = (Content.ContentPictureFile)lFile;
          lPicture.TimeToShow = (int)nudPictureContentTimeToShow.Value;
        }
      }
      buttonticksmall.Visible = true;

    }

    /// <summary>
    /// Adds every video and picture toolbox item in a random order.
    /// </summary>
    private void buttonZufall_Click(object sender, EventArgs e)
    {
      List<ToolboxItem> lList = new List<ToolboxItem>();
      foreach (ToolboxItem lTbi in m_tbgGroups[0].Controls)
      {
        lList.Add(lTbi);
      }

      foreach (ToolboxItem lTbi in m_tbgGroups[1].Controls)
      {
        lList.Add(lTbi);
      }
      
      Random rnd = new Random();
      // Fisher–Yates shuffle: each position from the end down swaps with a random index at or
      // below it. With 3 items, i = 2 swaps with a j in 0..2, then i = 1 swaps with a j in 0..1.
      for (int i = lList.Count - 1; i > 0; i--)
      {
        int j = rnd.Next(i + 1);
        ToolboxItem lTemp = lList[i];
        lList[i] = lList[j];
        lList[j] = lTemp;
      }
      AddAllToolboxItems(lList);
    }

    /// <summary>
    /// Presses each item in list order as if clicked and shows progress. An empty list does
    /// nothing, and Next on the wizard page is then not enabled.
    /// </summary>
    private void AddAllToolboxItems(List<ToolboxItem> list)
    {
      // The numeric setWorking overload receives 1, 2, … up to max - 1. For example, with 3 items
      // it gets 1 and 2, and the last item is followed directly by setWorking(false).
      int currentStatusBarValue = 1;
      int max = list.Count;
      if (max > 0)
      {
        setWorking(true);
        waitProgressBar.Maximum = max;

        foreach (ToolboxItem lTbi in list)
        {
          toolboxContent_ItemPressed(lTbi, new ToolboxEventArgs(lTbi));
          if (currentStatusBarValue < max)
          {
            setWorking(currentStatusBarValue++);
          }

          // Processes pending window messages after each item, so the form repaints and the
          // progress stays visible during a long loop.
          Application.DoEvents();
        }

        // Next is enabled only after at least one item has been pressed.
        wizardPageVideoSequence.AllowNext = true;
        setWorking(false);
      }
    }

    #region Managing the audio panel
    /// <summary>
    /// Rebuilds the video row of the audio panel from the timeline buttons, in their order, with
    /// each item's length in seconds: TimeToShow for pictures and texts, UserLength for video
    /// chunks.
    /// </summary>
    private void FillManageAudioPanel()
    {
      // Clears the row and scrolls back to the start before refilling, so the rebuilt row begins
      // at the left.
      manageAudioPanel.VideoLayout.Controls.Clear();
      manageAudioPanel.AutoScrollPosition = new Point(0, 0);
      manageAudioPanel.HorizontalScroll.Value = 0;
      foreach (Button btn in PlayContentPanel.Controls)
      {
        int timetoshow = 0;
        Smideo.Content.ContentFile lFile = (Smideo.Content.ContentFile)btn.Tag;

        if (lFile.Type == "picture")
        {
          Smideo.Content.ContentPictureFile lPicture = (Smideo.Content.ContentPictureFile)lFile;
          timetoshow = lPicture.TimeToShow;
        }
        else if (lFile.Type == "text")
        {
          Content.ContentText lText = (Content.ContentText)lFile;
          timetoshow = lText.TimeToShow;
        }
        else
        {
          Smideo.Content.ContentVideoChunk lChunk = (Content.ContentVideoChunk)lFile;
          timetoshow = lChunk.UserLength;
        }

        // Text items keep the whole FileName value as their label; other items show only the
        // file-name part of their path.
        string lableFile = lFile.FileName;
        if (lFile.Type != "text")
        {
          lableFile = Path.GetFileName(lFile.FileName);
        }

        manageAudioPanel.VideoLayout.AddItem(lableFile,
                                             lFile.Image,
                                             timetoshow);
      }

      //used to delay call for initialisation of the ManageAudioPanel Control
      speichertrick();
      // The layout is recalculated after all items are in place.
      manageAudioPanel.RecalculateLayout();
    }

    /// <summary>
    /// Rebuilds tvAudioContent as a root node, one node per subfolder of the user audio library
    /// with its supported files, then the registry's audio categories and their files. Folder and
    /// category nodes use image index 0 and file nodes use image index 1, which the other tree
    /// handlers check to tell files from folders.
    /// </summary>
    private void FillAudioTree()
    {
      tvAudioContent.Nodes.Clear();

      TreeNode lRoot = tvAudioContent.Nodes.Add(Globals.Language.GetEntry("AudioContentLibrary"));

      // With no library path configured, a default under the user's My Music folder is stored in
      // the settings. The folder is created if missing, so GetDirectories below has a folder to
      // read.
      if (string.IsNullOrEmpty(Globals.AppSettings.UserAudioLibraryPath))
      {
        string myMusiSpecialFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        Globals.AppSettings.UserAudioLibraryPath = myMusiSpecialFolder + "\\Smideo\\Provided Library";
      }

      if (!Directory.Exists(Globals.AppSettings.UserAudioLibraryPath))
      {
        Directory.CreateDirectory(Globals.AppSettings.UserAudioLibraryPath);
      }

      // Only subfolders are read, one level deep; files lying directly in the library folder are
      // not listed.
      string[] lDirs = Directory.GetDirectories(Globals.AppSettings.UserAudioLibraryPath);

      List<string> exceptionErrors = new List<string>();

      foreach (string lDir in lDirs)
      {
        string newDirectory = Path.GetFileName(lDir);
        TreeNode lNode = lRoot.Nodes.Add(newDirectory, newDirectory, 0, 0);
        // Library folder and file nodes carry their full path as a string Tag, unlike the registry
        // nodes further down.
        lNode.Tag = lDir;
        string[] lAudio = Directory.GetFiles(lDir);

        foreach (string audioFile in lAudio)
        {
          try
          {
            // A file without an extension gives an empty extension, so Substring(1) throws. The
            // file is then recorded in exceptionErrors instead of stopping the scan.
            if (Resources.strSupportedAudioFormats.Contains(Path.GetExtension(audioFile).Substring(1))) // Don't want the '.' there with substring(1)
            {
              TreeNode newNode = lNode.Nodes.Add(Path.GetFileName(audioFile),
                                                 Path.GetFileName(audioFile), 1,
                                                 1);
              newNode.Tag = audioFile;
            }
          }
          catch (Exception ex)
          {
            exceptionErrors.Add(ex.Message + ": " + audioFile);
          }
        }
      }

      #region Audio categories from the content registry
      var categories = Globals.ContentRegistry.GetAudioCategories();
      if (categories != null)
      {
        foreach (string audioCategory in categories)
        {
          try
          {
            // Get Node. If not exists, create it
            TreeNode categoryNode = null;
            // A category whose key matches an existing node, such as a library folder of the same
            // name, reuses that node, so its files merge into it.
            TreeNode[] foundNodes = lRoot.Nodes.Find(audioCategory, true);
            if (foundNodes.Length > 0 && foundNodes[0] != null)
            {
              categoryNode = foundNodes[0];
            }
            else
            {
              categoryNode = lRoot.Nodes.Add(audioCategory, audioCategory, 0, 0);
            }

            // Each registry audio file of the category goes under its category node
            var typedMedia = Globals.ContentRegistry.GetTypedMediaFromCategory(MediaType.Audio, audioCategory);
            foreach (var media in typedMedia)
            {
              // An item without a category gets "other" on the item itself, but its node still
              // goes under the current category node.
              if (media.Category == null)
              {
                media.Category = "other";
              }

              // Add under the category node
              var newNode = categoryNode.Nodes.Add(media.Path,
                                              media.FileInfo.Name,
                                              1,
                                              1);
              // Registry file nodes carry the MediaFileInfo itself as Tag, and the item keeps a
              // reference back to its tree node.
              media.TreeNodeReferenceAudioTree = newNode;
              newNode.Tag = media;
            }
          }
          catch (Exception singleGenericProviderException)
          {
            // A failing category is recorded, and the next one is still processed.
            exceptionErrors.Add(singleGenericProviderException.Message);
          }
        }
      }
      #endregion Audio categories from the content registry

      // Files and categories that could not be listed are named, not left out silently.
      if (exceptionErrors.Count > 0)
      {
        MessageBox.Show(string.Join("\r\n", exceptionErrors), Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      lRoot.Expand();
    }

    /// <summary>
    /// Loads the selected audio item's fade settings into the fade controls and sets the move
    /// buttons by position. With no item, the delete, move and fade controls are disabled.
    /// </summary>
    private void AudioLayout_ItemSelectionChanged(object sender, PlayContentPanel.PlayContentPanelEventArgs e)
    {
      try
      {
        if (e.Item == null)
        {
          btnDeleteFromAudioSequence.Enabled = false;
          btnAudioSequenceMoveLeft.Enabled = false;
          btnAudioSequenceMoveRight.Enabled = false;

          gbFade.Enabled = false;
        }
        else
        {
          manageAudioPanel.AudioLayout.RecalculateLayout();
          btnDeleteFromAudioSequence.Enabled = true;
          // Left is disabled for the first item (index 0) and right for the last; with a single
          // item both are off.
          btnAudioSequenceMoveLeft.Enabled = manageAudioPanel.AudioLayout.Controls.IndexOf(e.Item) > 0;
          btnAudioSequenceMoveRight.Enabled = manageAudioPanel.AudioLayout.Controls.IndexOf(e.Item) < manageAudioPanel.AudioLayout.Controls.Count - 1;

          Content.ContentAudioFile currentFile = (Content.ContentAudioFile)e.Item.Tag;
          // Read first: lowering a Maximum clamps the old item's value and writes it into this one.
          int nFadeInDuration = currentFile.FadeInDuration;
          int nFadeOutDuration = currentFile.FadeOutDuration;
          gbFade.Enabled = true;
          cbFadeIn.Checked = currentFile.FadeInEnabled;
          // A fade may last at most half of Duration: a Duration of 30 allows up to 15 for each
          // fade.
          udFadeInDuration.Maximum = currentFile.Duration / 2;
          udFadeInDuration.Value = nFadeInDuration;
          udFadeInLevel.Value = currentFile.FadeInLevel;

          cbFadeOut.Checked = currentFile.FadeOutEnabled;
          udFadeOutDuration.Maximum = currentFile.Duration / 2;
          udFadeOutDuration.Value = nFadeOutDuration;
          udFadeOutLevel.Value = currentFile.FadeOutLevel;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(Globals.Language.GetEntry("Error0023") + ex.Message, Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Narration and recording are offered only while the panel's total duration exceeds the audio
    /// layout's total.
    /// </summary>
    private void AudioLayout_LayoutChanged(object sender, EventArgs e)
    {
      bool audioShorterThanVideo = manageAudioPanel.TotalDuration > manageAudioPanel.AudioLayout.TotalDuration;
      btnNarrate.Enabled = audioShorterThanVideo;
      commandLinkRecordaudio.Enabled = audioShorterThanVideo;
      pictureBox10.Enabled = audioShorterThanVideo;
    }

    private void btnDeleteFromAudioSequence_Click(object sender, EventArgs e)
    {
      if (manageAudioPanel.AudioLayout.SelectedItem == null)
        return;
      manageAudioPanel.AudioLayout.RemoveItem(manageAudioPanel.AudioLayout.SelectedItem);
    }

    private void btnAudioSequenceMoveLeft_Click(object sender, EventArgs e)
    {
      if (manageAudioPanel.AudioLayout.SelectedItem == null)
        return;
      manageAudioPanel.AudioLayout.MoveItemLeft(manageAudioPanel.AudioLayout.SelectedItem);
    }

    private void btnAudioSequenceMoveRight_Click(object sender, EventArgs e)
    {
      if (manageAudioPanel.AudioLayout.SelectedItem == null)
        return;
      manageAudioPanel.AudioLayout.MoveItemRight(manageAudioPanel.AudioLayout.SelectedItem);
      // After the move, the panel scrolls so the moved item's left edge is at the start of the
      // view.
      manageAudioPanel.AutoScrollPosition = new Point(manageAudioPanel.AudioLayout.SelectedItem.Location.X, 0);
    }

    /// <summary>
    /// Only file nodes (image index 1) can be deleted. A registry item is also removed from the
    /// registry, with errors there ignored. The node leaves the tree in every case, including
    /// library files whose string Tag is not a MediaFileInfo.
    /// </summary>
    private void btnDeleteCustomAudio_Click(object sender, EventArgs e)
    {
      if (tvAudioContent.SelectedNode == null || tvAudioContent.SelectedNode.ImageIndex != 1)
        return;

      try
      {
        MediaFileInfo item = tvAudioContent.SelectedNode.Tag as MediaFileInfo;
        if (item != null)
        {
          Globals.ContentRegistry.Remove(item.Path);
        }
      }
      catch (Exception)
      {
      }

      tvAudioContent.Nodes.Remove(tvAudioContent.SelectedNode);
    }

    /// <summary>
    /// Toggles playback of the selected tree file. btnPlaySelectedAudio.Tag is "Play" while idle
    /// and "Stop" while the file plays. Running sequence playback, whose button Tag is not "Play",
    /// is stopped first through its own click handler.
    /// </summary>
    private void btnPlaySelectedAudio_Click(object sender, EventArgs e)
    {
      if (((string)btnPlayAudioSequence.Tag) != "Play")
      {
        btnPlayAudioSequence_Click(btnPlayAudioSequence, null);
      }
      
      // The player is cleared on both branches, before any new content is added.
      m_AudioPlayer.ClearAll();

      if ((string)btnPlaySelectedAudio.Tag == "Play")
      {
        
        // Returns before the button changes, so a folder node leaves the button showing play.
        if (tvAudioContent.SelectedNode == null || tvAudioContent.SelectedNode.ImageIndex != 1)
          return;

        try
        {
          // Library nodes hold a string path. Registry nodes hold a MediaFileInfo, so the string
          // cast fails and the call moves to the Path fallback.
          m_AudioPlayer.AddContent((string)tvAudioContent.SelectedNode.Tag, 0, 0, 0, 0, 0, 0);
        }
        catch (InvalidCastException)
        {
          m_AudioPlayer.AddContent(((MediaFileInfo)tvAudioContent.SelectedNode.Tag).Path, 0, 0, 0, 0, 0, 0);
        }

        m_AudioPlayer.Play();

        
        btnPlaySelectedAudio.Image = Resources.stop;
        
        toolTip1.SetToolTip(btnPlaySelectedAudio, Globals.Language.GetEntry("StopPlaying"));
        btnPlaySelectedAudio.Tag = "Stop";


        commandLinkTestMusic.Text = Globals.Language.GetEntry("commandLinkTestMusic.Text.Stop");
        commandLinkTestMusic.Description = Globals.Language.GetEntry("commandLinkTestMusic.Description.Stop");
        pictureBoxPlay.Image = Resources.Stop_64;
      }
      else
      {
        btnPlaySelectedAudio.Image = Resources.Play;
        
        toolTip1.SetToolTip(btnPlaySelectedAudio, Globals.Language.GetEntry("PlaySelectedAudio"));
        btnPlaySelectedAudio.Tag = "Play";


        commandLinkTestMusic.Text = Globals.Language.GetEntry("commandLinkTestMusic.Text");
        commandLinkTestMusic.Description = Globals.Language.GetEntry("commandLinkTestMusic.Description");
        pictureBoxPlay.Image = Resources.Play1Hot_64;
      }


    }

    /// <summary>
    /// Double-clicking a file node adds it to the audio layout and focuses the new item; folder
    /// nodes are ignored.
    /// </summary>
    private void tvAudioContent_DoubleClick(object sender, EventArgs e)
    {
      if (tvAudioContent.SelectedNode == null || tvAudioContent.SelectedNode.ImageIndex != 1)
        return;

      Button newItem = null;
      try
      {
        if (tvAudioContent.SelectedNode != null) newItem = manageAudioPanel.AudioLayout.AddItem((string)tvAudioContent.SelectedNode.Tag, null, true);
      }
      catch (InvalidCastException)
      {
        if (tvAudioContent.SelectedNode != null) manageAudioPanel.AudioLayout.AddItem(((MediaFileInfo)tvAudioContent.SelectedNode.Tag).Path, null, true);
      }
      
      catch (Exception)
      {
      }

      if (newItem != null)
      {
        newItem.Focus();
      }
      
    }

    /// <summary>
    /// Selecting another node first ends a file that is playing. It then enables the play and add
    /// controls only for file nodes.
    /// </summary>
    private void tvAudioContent_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (btnPlaySelectedAudio != null && ((string)btnPlaySelectedAudio.Tag) != "Play")
      {
        btnPlaySelectedAudio_Click(btnPlaySelectedAudio, null);
      }

      if (e != null)
      {
        btnPlaySelectedAudio.Enabled = e.Node != null && e.Node.ImageIndex == 1;
        commandLinkTestMusic.Enabled = e.Node != null && e.Node.ImageIndex == 1;
        commandLinkAddMusicToSmideo.Enabled = e.Node != null && e.Node.ImageIndex == 1;
        pictureBoxUseAudio.Enabled = e.Node != null && e.Node.ImageIndex == 1;


        pictureBoxUseAudio.Enabled = e.Node != null && e.Node.ImageIndex == 1;
      }
    }

    /// <summary>
    /// A single left click on a file node prepares a layout item as DragItem, using the string path
    /// or the registry item's Path. tvAudioContent_MouseMove then starts the drag.
    /// </summary>
    private void tvAudioContent_MouseDown(object sender, MouseEventArgs e)
    {
      if ((e.Clicks == 1) && ((e.Button & MouseButtons.Left) == MouseButtons.Left))
      {
        TreeNode lNode = tvAudioContent.GetNodeAt(e.X, e.Y);
        if (lNode != null && lNode.ImageIndex == 1)
        {
          try
          {

            manageAudioPanel.AudioLayout.DragItem = manageAudioPanel.AudioLayout.CreateItem((string)lNode.Tag, null);
          }
          catch (InvalidCastException)
          {
            manageAudioPanel.AudioLayout.DragItem = manageAudioPanel.AudioLayout.CreateItem(((MediaFileInfo)lNode.Tag).Path, null);
          }

          catch (Exception)
          {
          }
        }
      }
    }

    /// <summary>
    /// While the left button is held, the prepared item is dragged with a Move effect. Moving
    /// without the button clears DragItem, so a click that did not become a drag leaves nothing
    /// pending.
    /// </summary>
    private void tvAudioContent_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        if (manageAudioPanel.AudioLayout.DragItem != null)
        {
          tvAudioContent.DoDragDrop(manageAudioPanel.AudioLayout.DragItem,
            DragDropEffects.Move);
        }
      }
      else
      {
        manageAudioPanel.AudioLayout.DragItem = null;
      }
    }

    /// <summary>
    /// Enables the fade-in group and stores the flag in the selected audio file. With no selected
    /// item the access fails, and the user is asked to select one first.
    /// </summary>
    private void cbFadeIn_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
        gbFadeIn.Enabled = cbFadeIn.Checked;
        lFile.FadeInEnabled = cbFadeIn.Checked;
      }
      catch (Exception)
      {
        MessageBox.Show(Globals.Language.GetEntry("PleaseSelectAudioUnderTimelineFirst"));
      }
    }

    /// <summary>
    /// Same as fade-in, for the fade-out group and flag.
    /// </summary>
    private void cbFadeOut_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
        gbFadeOut.Enabled = cbFadeOut.Checked;
        lFile.FadeOutEnabled = cbFadeOut.Checked;
      }
      catch (Exception)
      {
        MessageBox.Show(Globals.Language.GetEntry("PleaseSelectAudioUnderTimelineFirst"));
      }
    }

    /// <summary>
    /// The four fade value handlers write into whichever audio item is selected. They also fire
    /// while AudioLayout_ItemSelectionChanged loads values and when a Maximum change adjusts a
    /// value.
    /// </summary>
    private void udFadeInDuration_ValueChanged(object sender, EventArgs e)
    {
      Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
      lFile.FadeInDuration = (int)udFadeInDuration.Value;
    }

    private void udFadeInLevel_ValueChanged(object sender, EventArgs e)
    {
      Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
      lFile.FadeInLevel = (int)udFadeInLevel.Value;
    }

    private void udFadeOutDuration_ValueChanged(object sender, EventArgs e)
    {
      Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
      lFile.FadeOutDuration = (int)udFadeOutDuration.Value;
    }

    private void udFadeOutLevel_ValueChanged(object sender, EventArgs e)
    {
      Content.ContentAudioFile lFile = (Content.ContentAudioFile)manageAudioPanel.AudioLayout.SelectedItem.Tag;
      lFile.FadeOutLevel = (int)udFadeOutLevel.Value;
    }
    #endregion

  }

  #endregion
}
