// The wizard (issues 4, 8, 9, 10, 15, 17, 22, 33): FormProject shown under Xvfb and driven through
// its own controls and handlers: the first pages, a saved project reopened, moved and its checksum,
// a broken project file, a library file deleted, cutting a video, items pressed into the sequence,
// the title style for all slides, rendering errors, the free-version limits on Finish and the
// audio track playback.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using GaldaDex.Controls;
using NUnit.Framework;
using Smideo;
using Smideo.Content;
using Smideo.Forms;
using Smideo.Helpers;
using Smideo.Project;

namespace SmideoTests
{
    [TestFixture]
    public class WizardTests
    {
        private string m_strFolder;
        private string m_strPicture;
        private string m_strVideo;
        private string m_strProjectFile;

        /// <summary>
        /// A saved project: a picture (5 s) and a 6 s video piece in the sequence, the video in
        /// the toolbox, and two 2 s sound clips on the audio track.
        /// </summary>
        [OneTimeSetUp]
        public void MakeProject()
        {
            m_strFolder = TestTools.NewFolder();
            m_strPicture = TestTools.MakeMedia(Path.Combine(m_strFolder, "picture.jpg"), "-f lavfi -i testsrc=s=320x240 -frames:v 1");
            m_strVideo = TestTools.MakeMedia(Path.Combine(m_strFolder, "clip.avi"), "-f lavfi -i testsrc=d=6:s=320x240");
            string strSound = TestTools.MakeMedia(Path.Combine(m_strFolder, "sound.wav"), "-f lavfi -i sine=d=2");
            SmideoProject project = new SmideoProject();
            ContentVideoFile video = new ContentVideoFile(m_strVideo, 10);
            project.VideoSequence.ContentList.Add(new ContentPictureFile(m_strPicture));
            project.VideoSequence.ContentList.Add(video.Chunks[0]);
            project.VideoContentToolbar.ItemsList.Add(video);
            project.AudioSequence.ContentList.Add(new ContentAudioFile(strSound));
            project.AudioSequence.ContentList.Add(new ContentAudioFile(strSound));
            m_strProjectFile = Path.Combine(m_strFolder, "Saved.smideo");
            project.Save(m_strProjectFile);
        }

        [OneTimeTearDown]
        public void RemoveFolder()
        {
            Directory.Delete(m_strFolder, true);
        }

        [Test]
        public void ContinueLeadsToContentLibrary()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    Assert.AreSame(Field(form, "welcomeWizardPage"), Wizard(form).SelectedPage);
                    ((Button)Field(form, "commandLink1")).PerformClick();
                    Assert.AreSame(Field(form, "wizardPageContentLibrary"), Wizard(form).SelectedPage);
                    TreeView library = (TreeView)Field(form, "tvContentLibrary");
                    CollectionAssert.AreEqual(new[] { "Video", "Picture", "Audio" }, library.Nodes.Cast<TreeNode>().Select(n => n.Name));
                }
                finally
                {
                    CloseNewProject(form);
                }
                CollectionAssert.IsEmpty(boxes.Texts);
            }
        }

        /// <summary>
        /// Besides the rebuilt items the wizard must be usable: under Mono a loading window that
        /// is only hidden (FormProject.LoadProjectThread) leaves every other window disabled.
        /// </summary>
        [Test]
        public void SavedProjectReopensWithSequenceAndAudioTrack()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = Show(new FormProject(m_strProjectFile));
                try
                {
                    List<ContentFile> sequence = Items(Sequence(form)).Cast<ContentFile>().ToList();
                    CollectionAssert.AreEqual(new[] { "picture", "videochunk" }, sequence.Select(c => c.Type));
                    CollectionAssert.AreEqual(new[] { m_strPicture, m_strVideo }, sequence.Select(c => c.FileName));
                    List<ContentAudioFile> audio = Items(AudioTrack(form)).Cast<ContentAudioFile>().ToList();
                    Assert.AreEqual(2, audio.Count);
                    Assert.IsTrue(audio.All(a => a.Duration == 2), "clip lengths " + string.Join(",", audio.Select(a => a.Duration)));
                    // The toolbox video item carries its video (SaveProject saves the item Tags).
                    ToolboxGroup videos = ((ToolboxGroup[])Field(form, "m_tbgGroups"))[0];
                    Assert.AreEqual(m_strVideo, ((ContentVideoFile)videos.Controls[0].Tag).FileName);
                    CollectionAssert.IsEmpty(boxes.Texts);
                    Assert.IsTrue(form.Enabled, "the wizard stays disabled after loading");
                    form.Close();
                    Assert.IsTrue(form.IsDisposed);
                    CollectionAssert.IsEmpty(boxes.Texts, "an unchanged project asked to be saved");
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Load must hash what Save hashed, in Save's order; a file changed after saving is reported.
        /// </summary>
        [Test]
        public void SavedProjectChecksCleanUntilEditedByHand()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                new SmideoProject().Load(m_strProjectFile);
                StringAssert.DoesNotContain("CRC Check failed", output.ToString());
                string strEdited = Path.Combine(m_strFolder, "Edited.smideo");
                File.WriteAllText(strEdited, File.ReadAllText(m_strProjectFile).Replace("TimeToShow=\"5\"", "TimeToShow=\"6\""));
                new SmideoProject().Load(strEdited);
                StringAssert.Contains("CRC Check failed", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        /// <summary>
        /// "Open folder" on a library file whose folder is gone says so, and the error goes no
        /// further.
        /// </summary>
        [Test]
        public void FolderOfMovedFileIsReported()
        {
            string strCategory = Globals.AppSettings.UserPicturesLibraryPath + @"\Moved test";
            Directory.CreateDirectory(strCategory);
            TestTools.MakeMedia((strCategory + @"\picture.jpg").Replace('\\', '/'), "-f lavfi -i testsrc=s=320x240 -frames:v 1");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    ((Button)Field(form, "commandLink1")).PerformClick();
                    TreeView library = (TreeView)Field(form, "tvContentLibrary");
                    library.SelectedNode = library.Nodes["Picture"].Nodes["PictureMoved test"].Nodes[0];
                    Directory.Delete(strCategory, true);
                    Invoke(form, "folderButton_Click", null, EventArgs.Empty);
                    CollectionAssert.AreEqual(new[] { Globals.Language.GetEntry("countopenfileorfolder") }, boxes.Texts);
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// A project moved to another folder keeps the track from a folder beside its own whose
        /// name begins with the project folder's name; a track whose file is gone drops only itself.
        /// </summary>
        [Test]
        public void MovedProjectKeepsTrackFromFolderBeside()
        {
            string strProjectFolder = Path.Combine(m_strFolder, "Move");
            Directory.CreateDirectory(strProjectFolder);
            Directory.CreateDirectory(strProjectFolder + "2");
            string strGone = TestTools.MakeMedia(Path.Combine(strProjectFolder, "gone.wav"), "-f lavfi -i sine=d=2");
            string strBeside = TestTools.MakeMedia(Path.Combine(strProjectFolder + "2", "sound.wav"), "-f lavfi -i sine=d=2");
            SmideoProject project = new SmideoProject();
            project.AudioSequence.ContentList.Add(new ContentAudioFile(strGone));
            project.AudioSequence.ContentList.Add(new ContentAudioFile(strBeside));
            project.Save(Path.Combine(strProjectFolder, "Project.smideo"));
            File.Delete(strGone);
            Directory.CreateDirectory(Path.Combine(m_strFolder, "Moved"));
            string strMoved = Path.Combine(m_strFolder, "Moved", "Project.smideo");
            File.Move(Path.Combine(strProjectFolder, "Project.smideo"), strMoved);

            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                SmideoProject loaded = new SmideoProject();
                loaded.Load(strMoved);
                CollectionAssert.AreEqual(new[] { strBeside }, loaded.AudioSequence.ContentList.Select(c => c.FileName));
                StringAssert.DoesNotContain("CRC Check failed", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        /// <summary>
        /// An unticked picture in a library category, deleted with "Don't use" and Yes. Mono's
        /// TreeNodeCollection.Remove leaves a node that is not a direct child of the tree.
        /// </summary>
        [Test]
        public void DeletedLibraryFileLeavesTree()
        {
            string strCategory = Globals.AppSettings.UserPicturesLibraryPath + @"\Delete test";
            Directory.CreateDirectory(strCategory);
            string strPicture = TestTools.MakeMedia((strCategory + @"\picture.jpg").Replace('\\', '/'), "-f lavfi -i testsrc=s=320x240 -frames:v 1");
            using (new ModalHandler(f => f.GetType().DeclaringType == typeof(MessageBox),
                box => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick()))
            {
                FormProject form = ShowNewProject();
                try
                {
                    ((Button)Field(form, "commandLink1")).PerformClick();
                    TreeView library = (TreeView)Field(form, "tvContentLibrary");
                    TreeNode category = library.Nodes["Picture"].Nodes["PictureDelete test"];
                    library.SelectedNode = category.Nodes[0];
                    Invoke(form, "DontUseFileOrRemove_Click", Field(form, "btnDeleteContent2"), EventArgs.Empty);
                    Assert.IsFalse(File.Exists(strPicture));
                    Assert.AreEqual(0, category.Nodes.Count);
                }
                finally
                {
                    CloseNewProject(form);
                    Directory.Delete(strCategory, true);
                }
            }
        }

        /// <summary>
        /// "Cut into pieces" pressed again while the pieces are still being made in the background
        /// counts and cuts the video once.
        /// </summary>
        [Test]
        public void VideoIsCutOnceWhileItsPiecesAreMade()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    MediaFileInfo video = UsedVideo(form, m_strVideo);
                    Invoke(form, "ChunkMediaFile", video, 5);
                    Invoke(form, "ChunkMediaFile", video, 5);
                    Assert.IsTrue(TestTools.PumpUntil(() => video.State == MediaFileState.ContentFileAddedAndChunked, 10000));
                    TestTools.PumpUntil(() => false, 1000);
                    Assert.AreEqual(1, Field(form, "chunkedFiles"));
                    Assert.AreEqual(1, ((ToolboxGroup[])Field(form, "toolboxGroups"))[0].Controls.Count);
                    CollectionAssert.IsEmpty(boxes.Texts);
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// A video that cannot be read is reported, and its chunk request is taken back, instead of
        /// failing on the background thread and leaving the progress panel up.
        /// </summary>
        [Test]
        public void UnreadableVideoIsReportedWhenCut()
        {
            string strBroken = Path.Combine(m_strFolder, "broken.avi");
            File.WriteAllText(strBroken, "this is not a video");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    MediaFileInfo video = UsedVideo(form, strBroken);
                    Invoke(form, "ChunkMediaFile", video, 5);
                    Assert.IsTrue(TestTools.PumpUntil(() => video.TreeNodeReferenceChunkingPage.ImageIndex == 7, 10000), "the request was not taken back");
                    Assert.IsFalse(((Control)Field(form, "panelProgress")).Visible);
                    Assert.AreEqual(1, boxes.Texts.Count);
                    StringAssert.StartsWith(Globals.Language.GetEntry("countopenfileorfolder"), boxes.Texts[0]);
                    Assert.AreEqual(0, Field(form, "chunkedFiles"));
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// Closing while a conversion runs only asks to wait: the changed new project is neither
        /// offered for saving nor removed.
        /// </summary>
        [Test]
        public void CloseDuringConversionKeepsProject()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                FieldInfo converterLock = typeof(FormProject).GetField("converterLock", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    PressTextTemplate(form);
                    converterLock.SetValue(form, 1);
                    form.Close();
                    Assert.IsFalse(form.IsDisposed);
                    CollectionAssert.AreEqual(new[] { Globals.Language.GetEntry("plsWaitForConverter") }, boxes.Texts);
                    Assert.IsTrue(Directory.Exists(Path.GetDirectoryName((string)Field(form, "m_strProjectFile"))));
                }
                finally
                {
                    converterLock.SetValue(form, 0);
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// Yes to "save changes?" with a project that cannot be saved (its folder is gone) shows the
        /// error and keeps the wizard open; once it can be saved, it closes.
        /// </summary>
        [Test]
        public void ProjectThatCannotBeSavedKeepsWizardOpen()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes("Yes"))
            {
                FormProject form = ShowNewProject();
                string strProjectFolder = Path.GetDirectoryName((string)Field(form, "m_strProjectFile"));
                try
                {
                    PressTextTemplate(form);
                    Directory.Delete(strProjectFolder, true);
                    form.Close();
                    Assert.IsFalse(form.IsDisposed);
                    Assert.AreEqual(2, boxes.Texts.Count);
                    Assert.AreEqual(Globals.Language.GetEntry("SaveProjectChanges"), boxes.Texts[0]);
                }
                finally
                {
                    Directory.CreateDirectory(strProjectFolder);
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// A ticked library picture that cannot be read: the sequence page reports it, and the
        /// wizard's pages are unlocked again.
        /// </summary>
        [Test]
        public void UnreadablePictureLeavesWizardUsable()
        {
            string strCategory = Globals.AppSettings.UserPicturesLibraryPath + @"\Broken test";
            Directory.CreateDirectory(strCategory);
            File.WriteAllText((strCategory + @"\broken.jpg").Replace('\\', '/'), "this is not a picture");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    TickPictureAndShowSequencePage(form, "Broken test");
                    Assert.AreEqual(1, boxes.Texts.Count);
                    StringAssert.StartsWith(Globals.Language.GetEntry("Error0020"), boxes.Texts[0]);
                    BaseWizardPage page = (BaseWizardPage)Field(form, "wizardPageContentLibrary");
                    Assert.IsTrue(page.AllowNext && page.Controls.Cast<Control>().All(c => c.Enabled), "the wizard stays locked");
                }
                finally
                {
                    CloseNewProject(form);
                    Directory.Delete(strCategory, true);
                }
            }
        }

        /// <summary>
        /// LoadProject closes the wizard from its Load handler, after the error box of the
        /// loading thread.
        /// </summary>
        [Test]
        public void BrokenProjectFileClosesWizard()
        {
            string strBroken = Path.Combine(m_strFolder, "Broken.smideo");
            File.WriteAllText(strBroken, "this is not a project");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = new FormProject(strBroken);
                try
                {
                    form.Show();
                    Assert.AreEqual(1, boxes.Texts.Count);
                    StringAssert.StartsWith(Globals.Language.GetEntry("Error0018"), boxes.Texts[0]);
                    Assert.AreEqual("init", form.Tag);
                    Assert.IsTrue(TestTools.PumpUntil(() => form.IsDisposed, 5000), "the wizard stayed open");
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A press (double click or Enter) on a ticked library picture and on the Text template
        /// on the sequence page selects each new item and shows its properties.
        /// </summary>
        [Test]
        public void PressedItemIsSelectedWithItsProperties()
        {
            string strCategory = Globals.AppSettings.UserPicturesLibraryPath + @"\Sequence test";
            Directory.CreateDirectory(strCategory);
            File.Copy(m_strPicture, (strCategory + @"\b.jpg").Replace('\\', '/'));
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    TickPictureAndShowSequencePage(form, "Sequence test");
                    ToolboxGroup[] groups = (ToolboxGroup[])Field(form, "m_tbgGroups");
                    PlayContentPanel sequence = Sequence(form);
                    foreach (ToolboxItem item in new[] { groups[1].Controls[0], groups[2].Controls[0] })
                    {
                        form.toolboxContent_ItemPressed(item, new ToolboxEventArgs(item));
                        Assert.AreSame(sequence.Controls[sequence.Controls.Count - 1], sequence.SelectedItem);
                        Assert.IsTrue(((Button)Field(form, "btnDeleteFromVideoSequence")).Enabled);
                    }
                    CollectionAssert.IsEmpty(boxes.Texts);
                }
                finally
                {
                    CloseNewProject(form);
                    Directory.Delete(strCategory, true);
                }
            }
        }

        [Test]
        public void TitleStyleForAllSlidesReachesEveryItem()
        {
            Color red = Color.FromArgb(255, 200, 0, 0);
            using (ModalHandler.MessageBoxes())
            using (new ModalHandler(f => f is FormTextProperties, delegate(Form dialog)
            {
                ((ComboBox)Field(dialog, "cmbFont")).Text = "DejaVu Serif";
                ((NumericUpDown)Field(dialog, "nudSize")).Value = 40;
                ((CheckBox)Field(dialog, "chkBold")).Checked = false;
                ((Button)Field(dialog, "btnColor")).BackColor = red;
                ((CheckBox)Field(dialog, "chkUseForAll")).Checked = true;
                ((Button)Field(dialog, "btnOK")).PerformClick();
            }))
            {
                FormProject form = ShowNewProject();
                try
                {
                    PressTextTemplate(form);
                    PressTextTemplate(form);
                    PlayContentPanel sequence = Sequence(form);
                    Assert.AreSame(sequence.Controls[1], sequence.SelectedItem);
                    // The button sits on the sequence page; the welcome page is shown.
                    Invoke(form, "buttonTitlePrefs_Click", Field(form, "buttonTitlePrefs"), EventArgs.Empty);
                    foreach (ContentFile cf in Items(sequence))
                    {
                        Assert.AreEqual(new object[] { "DejaVu Serif", 40, false, red },
                            new object[] { cf.TitleTextFont, cf.TitleTextSize, cf.TitleTextBold, cf.TitleColor });
                    }
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// A target folder that cannot be made (its parent is a file) stops rendering with the
        /// error before the progress window opens.
        /// </summary>
        [Test]
        public void RenderReportsTargetFolderThatCannotBeMade()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    PressTextTemplate(form);
                    ((TextBox)Field(form, "txtTargetVideoFile")).Text = Path.Combine(m_strPicture, "video.avi");
                    Invoke(form, "GenerateVideo");
                    Assert.AreEqual(1, boxes.Texts.Count);
                    StringAssert.StartsWith(Globals.Language.GetEntry("Error0021"), boxes.Texts[0]);
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        [Test]
        public void FinishRefusesResolutionAboveFreeLimit()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    PressTextTemplate(form);
                    ComboBox resolution = (ComboBox)Field(form, "cmbTargetResolution");
                    resolution.SelectedIndex = 4;
                    Assert.AreEqual("800x600", resolution.Text);
                    AssertFinishRefused(form, boxes, "MaximumResolutionFreeVersion");
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// Two text slides of 330 s each, as set in the properties box; the audio page measures
        /// the video at 660 s.
        /// </summary>
        [Test]
        public void FinishRefusesVideoLongerThanFreeLimit()
        {
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    NumericUpDown seconds = (NumericUpDown)Field(form, "nudPictureContentTimeToShow");
                    PressTextTemplate(form);
                    seconds.Value = 330;
                    PressTextTemplate(form);
                    seconds.Value = 330;
                    Wizard(form).SelectedPage = (BaseWizardPage)Field(form, "wizardPageAudioArrangement");
                    Assert.AreEqual(660, ((ManageAudioPanel)Field(form, "manageAudioPanel")).TotalDuration);
                    AssertFinishRefused(form, boxes, "MaximumDurationFreeVersion");
                }
                finally
                {
                    CloseNewProject(form);
                }
            }
        }

        /// <summary>
        /// A 10 s text slide and, from a library category on the audio page ("Use File"), two
        /// 2 s clips. Played from the first clip, the player's next event moves the selection to
        /// the second clip and its stop event at the end puts the play button back.
        /// </summary>
        [Test]
        public void AudioTrackPlaysAndStopsByItself()
        {
            string strCategory = Globals.AppSettings.UserAudioLibraryPath + @"\Wizard test";
            Directory.CreateDirectory(strCategory);
            TestTools.MakeMedia((strCategory + @"\sound.wav").Replace('\\', '/'), "-f lavfi -i sine=d=2");
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    PressTextTemplate(form);
                    Wizard(form).SelectedPage = (BaseWizardPage)Field(form, "wizardPageAudioArrangement");
                    TreeView tree = (TreeView)Field(form, "tvAudioContent");
                    tree.SelectedNode = tree.Nodes[0].Nodes["Wizard test"].Nodes["sound.wav"];
                    Button useFile = (Button)Field(form, "commandLinkAddMusicToSmideo");
                    useFile.PerformClick();
                    useFile.PerformClick();
                    AudioLayoutPanel track = AudioTrack(form);
                    Assert.AreEqual(2, track.Controls.Count);
                    track.SelectedItem = (Button)track.Controls[0];
                    Button play = (Button)Field(form, "btnPlayAudioSequence");
                    play.PerformClick();
                    Assert.AreEqual("Stop", play.Tag);
                    Assert.IsTrue(TestTools.PumpUntil(() => track.SelectedItem == track.Controls[1], 10000), "no next event");
                    Assert.IsTrue(TestTools.PumpUntil(() => (string)play.Tag == "Play", 10000), "no stop event");
                    Assert.AreEqual(0, ((ManageAudioPanel)Field(form, "manageAudioPanel")).TimeLine.MarkerTime);
                    CollectionAssert.IsEmpty(boxes.Texts);
                }
                finally
                {
                    CloseNewProject(form);
                    Directory.Delete(strCategory, true);
                }
            }
        }

        /// <summary>
        /// A song linked in the content registry, put on the track with "Use File", is selected
        /// there, so its fades can be set straight away.
        /// </summary>
        [Test]
        public void LinkedSongPutOnTrackIsSelected()
        {
            string strSong = TestTools.MakeMedia(Path.Combine(m_strFolder, "linked.wav"), "-f lavfi -i sine=d=2");
            Globals.ContentRegistry.AddExternalMediaFileLocation(new MediaFileInfo(strSong, "Linked test"));
            using (ModalHandler boxes = ModalHandler.MessageBoxes())
            {
                FormProject form = ShowNewProject();
                try
                {
                    PressTextTemplate(form);
                    Wizard(form).SelectedPage = (BaseWizardPage)Field(form, "wizardPageAudioArrangement");
                    TreeView tree = (TreeView)Field(form, "tvAudioContent");
                    tree.SelectedNode = tree.Nodes[0].Nodes["Linked test"].Nodes[strSong];
                    ((Button)Field(form, "commandLinkAddMusicToSmideo")).PerformClick();
                    AudioLayoutPanel track = AudioTrack(form);
                    Assert.AreSame(track.Controls[0], track.SelectedItem);
                    Assert.IsTrue(((Control)Field(form, "gbFade")).Enabled);
                    CollectionAssert.IsEmpty(boxes.Texts);
                }
                finally
                {
                    CloseNewProject(form);
                    Globals.ContentRegistry.Remove(strSong);
                }
            }
        }

        private static void AssertFinishRefused(FormProject form, ModalHandler boxes, string messageKey)
        {
            System.ComponentModel.CancelEventArgs finish = new System.ComponentModel.CancelEventArgs();
            Invoke(form, "wizardControl1_FinishClick", Wizard(form), finish);
            Assert.IsTrue(finish.Cancel);
            CollectionAssert.AreEqual(new[] { Globals.Language.GetEntry(messageKey) }, boxes.Texts);
            // Rendering starts by saving the project and opening the progress window.
            Assert.IsFalse(File.Exists((string)Field(form, "m_strProjectFile")), "the project was saved for rendering");
            Assert.IsFalse(Application.OpenForms.OfType<FormVideoCreationProgress>().Any());
        }

        private static FormProject ShowNewProject()
        {
            return Show(new FormProject());
        }

        private static FormProject Show(FormProject form)
        {
            form.Show();
            TestTools.PumpUntil(() => false, 300);
            return form;
        }

        /// <summary>
        /// Closing a changed new project asks to save it; the message-box handler answers No,
        /// which removes its folder. An unchanged one keeps its folder; that is removed here.
        /// </summary>
        private static void CloseNewProject(FormProject form)
        {
            string strProjectFolder = Path.GetDirectoryName((string)Field(form, "m_strProjectFile"));
            form.Close();
            Assert.IsTrue(form.IsDisposed);
            if (Directory.Exists(strProjectFolder))
            {
                Directory.Delete(strProjectFolder, true);
            }
        }

        /// <summary>
        /// A press (double click or Enter) on the text group's template item adds a text slide
        /// and selects it.
        /// </summary>
        private static void PressTextTemplate(FormProject form)
        {
            ToolboxItem template = (ToolboxItem)((ToolboxGroup[])Field(form, "m_tbgGroups"))[2].Controls[0];
            form.toolboxContent_ItemPressed(template, new ToolboxEventArgs(template));
            PlayContentPanel sequence = Sequence(form);
            sequence.SelectedItem = (Button)sequence.Controls[sequence.Controls.Count - 1];
        }

        /// <summary>
        /// Continue to the library page, tick the first picture of a picture category and go on to
        /// the sequence page, which puts the ticked picture in the toolbox.
        /// </summary>
        private static void TickPictureAndShowSequencePage(FormProject form, string category)
        {
            ((Button)Field(form, "commandLink1")).PerformClick();
            TreeView library = (TreeView)Field(form, "tvContentLibrary");
            library.Nodes["Picture"].Nodes["Picture" + category].Nodes[0].ImageIndex = 6;
            Wizard(form).SelectedPage = (BaseWizardPage)Field(form, "wizardPageVideoSequence");
        }

        /// <summary>
        /// A video in the cutting page's list of used videos, as ShowChunkingPage puts it there.
        /// </summary>
        private static MediaFileInfo UsedVideo(FormProject form, string path)
        {
            MediaFileInfo video = new MediaFileInfo(path);
            video.State = MediaFileState.LibraryPathAdded;
            TreeNode node = ((TreeView)Field(form, "treeViewUsedVideos")).Nodes.Add(path, Path.GetFileName(path), 7, 8);
            node.Tag = video;
            video.TreeNodeReferenceChunkingPage = node;
            return video;
        }

        private static WizardControl Wizard(FormProject form)
        {
            return (WizardControl)Field(form, "wizardControl1");
        }

        private static PlayContentPanel Sequence(FormProject form)
        {
            return (PlayContentPanel)Field(form, "PlayContentPanel");
        }

        private static AudioLayoutPanel AudioTrack(FormProject form)
        {
            return ((ManageAudioPanel)Field(form, "manageAudioPanel")).AudioLayout;
        }

        private static IEnumerable<object> Items(Control panel)
        {
            return panel.Controls.Cast<Control>().Select(c => c.Tag);
        }

        private static object Field(object owner, string name)
        {
            return TestTools.Field(owner, name);
        }

        private static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
