/*
 * Edits a video project through a tabbed wizard with three parts: a content toolbox of video,
 * picture and text items, a sequence panel of buttons whose Tag holds the content, and an audio
 * layout whose buttons are tagged with audio files. An existing project is loaded on a worker
 * thread behind a modal loading dialog, and the loaded sequences and toolbar items are then copied
 * into controls. Saving copies the controls back, in control order, into m_smideoProject and
 * writes the file. Until that happens m_smideoProject keeps the saved state and the controls hold
 * the edits, which is what IsSaveRequired compares when the form closes. FormProject_Load must
 * build the toolbox groups before LoadProject fills them.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using Microsoft.Win32;
using static GaldaDex.Controls.PlayContentPanel;
using Smideo.Content;
using Smideo.Helpers;

namespace Smideo.Forms
{
	public partial class FormProject : Form
	{
		/// <summary>
		/// Holds the last loaded or saved state; the controls carry the user's edits until
		/// SaveProject copies them in.
		/// </summary>
		private Smideo.Project.SmideoProject m_smideoProject = new Smideo.Project.SmideoProject ();
		/// <summary>
		/// For a new project, this file's folder is deleted when the user declines to save on
		/// close.
		/// </summary>
		private string m_strProjectFile;
		/// <summary>
		/// True only when the parameterless constructor is used; it skips LoadProject and allows
		/// the folder deletion on close.
		/// </summary>
		private bool m_bNewProject;
		/// <summary>
		/// Its FireStop and FireNext events are wired to this form's handlers in the constructor.
		/// </summary>
		private GrabberLib.FadeEffectAX m_AudioPlayer;
		private FormProject me;
		/// <summary>
		/// Content toolbox groups by index, following the caption order in FormProject_Load: 0
		/// videos, 1 pictures, 2 the text item.
		/// </summary>
		private ToolboxGroup[] m_tbgGroups;
		/// <summary>
		/// Groups on toolBoxChunks; only one is created, so it takes the first caption.
		/// </summary>
		private ToolboxGroup[] toolboxGroups;
		/// <summary>
		/// Set when a toolbox item starts a drag and read by the drop worker, which then ignores
		/// any dropped files and clears it.
		/// </summary>
		private ToolboxItem m_tbiDragItem;
		/// <summary>
		/// Sequence button nearest the drop point, taken when the drop starts.
		/// </summary>
		private Button m_btnAfter;
		/// <summary>
		/// Filled on the worker thread from the dragged item or dropped pictures; emptied on cancel
		/// or error.
		/// </summary>
		private List<ContentFile> m_lstContent;
		/// <summary>
		/// LoadProject fills it with the file name of every sequence and toolbar item it loads.
		/// </summary>
		private List<string> tempListLoadedPaths = new List<string> ();
		private List<MediaFileInfo> ProjectMediaFiles = new List<MediaFileInfo> ();
		private System.IO.FileSystemWatcher watcher;
		private string txtFileName;
		/// <summary>
		/// While above zero, closing by the user or owner is refused with a wait message.
		/// </summary>
		private int converterLock;
		/// <summary>
		/// LoadProject only raises this from 0 to 1, once any video is loaded into the toolbox.
		/// </summary>
		private int chunkedFiles;
		private int tickedVideosAndPictures;
		private bool libraryInitialized;
		private bool skipRecalculationAfterContentLibraryPage;
		private bool chunkingPageDirty;
		private bool triedAccessingBeforeConversionFisished;

		/// <summary>
		/// A new project gets its own folder under the projects path, because closing it without
		/// saving deletes that folder. Its video goes to the video folder under the same name.
		/// </summary>
		public FormProject () : this (Path.Combine (Globals.AppSettings.ProjectsPath, "Project " + DateTime.Now.ToString ("yyyy-MM-dd HH-mm-ss"), "Project.smideo"), true) {
			// The chained constructor has already run, so m_strProjectFile is set. The folder is
			// created now so that saving, or deleting it on close, has a directory to work on.
			Directory.CreateDirectory (Path.GetDirectoryName (m_strProjectFile));
			// The target takes the folder's name, so a project folder "Project X" gives "Project
			// X.avi" in the video folder.
			m_smideoProject.TargetFile = Path.Combine (Globals.AppSettings.VideoPath, Path.GetFileName (Path.GetDirectoryName (m_strProjectFile)) + ".avi");
		}

		/// <summary>
		/// Loading happens later in FormProject_Load, not here.
		/// </summary>
		public FormProject (string strProjectFile) : this (strProjectFile, false) {
		}

		/// <summary>
		/// Shared setup; the public constructors only choose the file and whether it is new.
		/// </summary>
		private FormProject (string strProjectFile, bool bNewProject) {
			InitializeComponent ();
			m_strProjectFile = strProjectFile;
			m_bNewProject = bNewProject;
			axWMP.Tag = 0;
			// The native player with fades cannot be created where its COM component is missing.
			try {
				m_AudioPlayer = new GrabberLib.FadeEffectAX ();
			} catch (Exception) {
				m_AudioPlayer = new GrabberLib.FadeEffectAXStandIn ();
			}
			// The audio player handlers are attached after the try, so they are hooked whichever
			// object was created.
			m_AudioPlayer.FireStop += new GrabberLib._IFadeEffectAXEvents_FireStopEventHandler (m_AudioPlayer_FireStop);
			m_AudioPlayer.FireNext += new GrabberLib._IFadeEffectAXEvents_FireNextEventHandler (m_AudioPlayer_FireNext);
			// Selection and layout changes in the audio layout are handled by this form.
			manageAudioPanel.AudioLayout.ItemSelectionChanged += new PlayContentPanelEventHandler (AudioLayout_ItemSelectionChanged);
			manageAudioPanel.AudioLayout.LayoutChanged += new EventHandler (AudioLayout_LayoutChanged);
		}

		/// <summary>
		/// Returns true at the first difference: target file (trimmed, as SaveProject stores it),
		/// resolution, effects, item counts, then each item by position using the content types' !=
		/// operator. Toolbox contents are not part of this check.
		/// </summary>
		private bool IsSaveRequired () {
			ContentFile cf;

			// Check if meta info's are the same
			if (m_smideoProject.TargetFile      != txtTargetVideoFile.Text.Trim ()) { return true; }
			if (m_smideoProject.TargetResolution != cmbTargetResolution.Text     ) { return true; }
			if (m_smideoProject.TargetEffects    != cmbVideoEffectsType.Text     ) { return true; }

			// Check if video sequence is the same
			if (PlayContentPanel.Controls.Count != m_smideoProject.VideoSequence.ContentList.Count) { return true; }

			// Check if audio sequence is the same
			if (manageAudioPanel.AudioLayout.Controls.Count != m_smideoProject.AudioSequence.ContentList.Count) { return true; }

			// Check if every content items are the same
			for (int i = 0; i < PlayContentPanel.Controls.Count ; i++) {
				// The comparison is positional, so moving an item changes which stored entry it
				// meets at index i.
				cf = (ContentFile) PlayContentPanel.Controls[i].Tag;
				if (cf != m_smideoProject.VideoSequence.ContentList[i]) { return true; }
			}

			// Check if every audio items are the same
			for (int i = 0; i < manageAudioPanel.AudioLayout.Controls.Count; i++) {
				ContentAudioFile caf = (ContentAudioFile)manageAudioPanel.AudioLayout.Controls[i].Tag;
				if (caf != m_smideoProject.AudioSequence.ContentList[i]) { return true; }
			}

			return false;
		}

		/// <summary>
		/// Saves the project to a project file
		/// </summary>
		private void SaveProject () {
			// Save meta info's
			m_smideoProject.TargetFile       = txtTargetVideoFile.Text.Trim ();
			// The combo texts are stored as shown, and FormProject_Load later looks them up again
			// with IndexOf.
			m_smideoProject.TargetResolution  = cmbTargetResolution.Text;
			m_smideoProject.TargetEffects     = cmbVideoEffectsType.Text;

			// Save video sequence
			m_smideoProject.VideoSequence.ContentList.Clear ();
			ContentFile cf;
			// Rebuilt from scratch in control order, so the saved sequence order is the on-screen
			// order. Every control is expected to be a Button whose Tag is a ContentFile.
			foreach (Button button in PlayContentPanel.Controls) {
				cf = (ContentFile) button.Tag;
				m_smideoProject.VideoSequence.ContentList.Add (cf);
			}

			// Save content toolbar items
			// All files should be saved, even in file groups which are not expanded by the user
			m_smideoProject.VideoContentToolbar.ItemsList.Clear ();
			ContentFile cfm;
			// The text group is skipped because FormProject_Load creates its single item afresh on
			// each open.
			foreach(ToolboxGroup tbg in m_tbgGroups) {
				//  We don't need to save the text content
				if (tbg.Text == "Text") continue;
				foreach(ToolboxItem tbi in tbg.Controls) {
					cfm = (ContentFile) tbi.Tag;
					m_smideoProject.VideoContentToolbar.ItemsList.Add (cfm);
				}
			}

			// Save audio sequence
			m_smideoProject.AudioSequence.ContentList.Clear();
			ContentAudioFile caf2;
			foreach (Button button in manageAudioPanel.AudioLayout.Controls) {
				caf2 = (ContentAudioFile)button.Tag;
				m_smideoProject.AudioSequence.ContentList.Add(caf2);
			}

			// Exceptions are not caught here; the closing handler catches them and keeps the
			// window open.
			m_smideoProject.Save (m_strProjectFile);
		}

		/// <summary>
		/// Load a new project and fill the form attributes
		/// </summary>
		private void LoadProject () {
			// The loading dialog and the worker share the project object. The thread is started
			// before ShowDialog, and its Hide call is what ends the modal wait.
			FormLoadingProject frm = new FormLoadingProject (m_strProjectFile, m_smideoProject);

			Thread t = new Thread (new ParameterizedThreadStart (LoadProjectThread));
			t.Start (frm);

			frm.ShowDialog ();
			// Setting Tag to "init" makes FormProject_FormClosing skip the save prompt for a
			// project that never loaded.
			if (frm.m_bLoadingError) {
				Tag = "init";
				Close ();
				return;
			}

			// Load video sequence items
			tempListLoadedPaths = new List<string>();
			PlayContentPanel.Controls.Clear ();
			Button btn;
			ContentFile cf;
			foreach (ContentFile c in m_smideoProject.VideoSequence.ContentList) {
				// The button's Tag gets a copy of the stored item, while the stored item's own
				// file name goes into the path list.
				cf = ContentFile.FromContentFile (c);
				tempListLoadedPaths.Add(c.FileName);

				btn = PlayContentPanel.AddItem (c.Name, c.Image, false);
				btn.Tag = cf;
				// The first button added becomes the selected one.
				if (PlayContentPanel.Controls.Count == 1)
					PlayContentPanel.SelectedItem = btn;
				// Any type other than picture or text gets the Video tooltip.
				switch (c.Type) {
					case "picture":
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Picture") + ": " + Path.GetFileName(c.FileName));
						break;
					case "text":
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Text")+ ":\r\n" + c.FileName);
						break;
					default:
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Video") + ": " + Path.GetFileName(c.FileName));
						break;
				}
			}

			// Load toolbox items
			m_tbgGroups[0].Controls.Clear ();
			m_tbgGroups[1].Controls.Clear ();
			ContentVideoFile cvf;
			ToolboxItem tbiVideo;
			ToolboxItem tbiPicture;
			ContentPictureFile cpf2;

			// Toolbar items of types other than video or picture are skipped.
			foreach (ContentFile c in m_smideoProject.VideoContentToolbar.ItemsList) {
				tempListLoadedPaths.Add(c.FileName);
				if (c.Type == "video") {
					cvf = (ContentVideoFile) c;
					tbiVideo = CreateToolboxVideoItemFor (toolboxContent, cvf);
					tbiVideo.Tag = cvf;
					m_tbgGroups[0].AddItem (tbiVideo);
					m_tbgGroups[0].Expand ();
					tbiVideo.Focus ();
					// Stays at 1 however many videos are loaded.
					if (chunkedFiles == 0) chunkedFiles++;
				} else if (c.Type == "picture") {
					cpf2 = (ContentPictureFile) c;
					tbiPicture = new ToolboxItem (toolboxContent, 0);
					tbiPicture.Image = cpf2.Image;
					tbiPicture.Text = cpf2.Name;
					tbiPicture.Tag = cpf2;
					m_tbgGroups[1].AddItem (tbiPicture);
					m_tbgGroups[1].Expand ();
					tbiPicture.Focus ();
				}
			}

			//  Load audio project
			FillManageAudioPanel();

			// Stored audio files are added in saved order, each button labelled with its file
			// name.
			manageAudioPanel.AudioLayout.Controls.Clear();
			Button btn3;
			foreach (ContentAudioFile audiofile in m_smideoProject.AudioSequence.ContentList) {
				btn3 = manageAudioPanel.AudioLayout.AddItem(audiofile.FileName, null, false);
				if (btn3 != null) btn3.Tag = audiofile;
				//  If there's an error adding this to the project it means that the file can't be found or assessed 
				//  anymore. So it can't be added to it and we just ignore it.
			}
		}

		/// <summary>
		/// This thread workes while the loading project dialog is showed and loads the project
		/// </summary>
		public static void LoadProjectThread (Object Param) {
			// Runs on the worker thread. It sets m_bLoadingError, which LoadProject reads once
			// ShowDialog returns. Param must be a FormLoadingProject.
			FormLoadingProject frm = (FormLoadingProject) Param;
			try {
				frm.m_smideoProject.Load (frm.m_strProjectFile);
				frm.m_bLoadingError = false;
			} catch (Exception ex) {
				frm.m_bLoadingError = true;
				// The error box is shown on the window thread while the loading dialog is still up;
				// Mono cannot draw windows from two threads at once.
				frm.Invoke (new MethodInvoker (delegate {
					MessageBox.Show (Globals.Language.GetEntry ("Error0018") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}));
			}
			// Hiding the dialog on its own thread ends the ShowDialog in LoadProject, whether or
			// not loading failed.
			if (frm.InvokeRequired)
				frm.Invoke (new MethodInvoker (frm.Hide));
			else
				frm.Hide ();
		}

		/// <summary>
		/// Calculate the duration of the project
		/// </summary>
		/// <returns>Duration as string (hh:mm:ss)</returns>
		public string GetProjectDurationString () {
			// Adds up the seconds of every sequence item: text and pictures by TimeToShow, video
			// chunks by UserLength; other types add nothing. For example, 3725 seconds gives
			// 3725/3600 = 1 hour, 125/60 = 2 minutes and 5 seconds, so "01:02:05". The hours are
			// not capped, so 360000 seconds gives "100:00:00".
			int sec = 0;
			ContentFile cf;
			ContentText ct;
			ContentPictureFile cpf;
			ContentVideoChunk cvc;
			foreach (Button button in PlayContentPanel.Controls) {
				cf = (ContentFile) button.Tag;
				if (cf.Type == "text") {
					ct = (ContentText) cf;
					sec += ct.TimeToShow;
				} else if (cf.Type == "picture") {
					cpf = (ContentPictureFile) cf;
					sec += cpf.TimeToShow;
				} else if (cf.Type == "videochunk") {
					cvc = (ContentVideoChunk) cf;
					sec += cvc.UserLength;
				}
			}

			return (sec / 3600).ToString ("00") + ":" + ((sec % 3600) / 60).ToString ("00") + ":" + (sec % 60).ToString ("00");
		}

		private void FormProject_Load (object sender,EventArgs e) {

			try {
				// The move runs on a pool thread, and any failure, whether queueing it or running
				// it, is ignored.
				ThreadPool.QueueUserWorkItem(delegate(object param) {
					try {
						Globals.moveExistingContentLibraryToTargetFolders();
					}
					catch(Exception) {
					}
				});
			}
			catch (Exception) {
				// We don't care about the result, safe to keep running the application
			}

			try {

				// Removing the start page shifts the tab indices, which is why tab checks
				// elsewhere use IndexOf rather than fixed numbers.
				if (!Globals.AppSettings.ShowProjectWizardStartPage)
					tabctrlWizard.TabPages.RemoveAt (0);

				// This caption order sets the group indices used throughout: 0 video, 1 pictures,
				// 2 text.
				string[] saGroupCaptions = new string[]{ 
											Globals.Language.GetEntry ("Video"),
											Globals.Language.GetEntry ("Pictures"),
											Globals.Language.GetEntry ("Text")
			};
				m_tbgGroups = CreateToolboxGroupFor (toolboxContent, 3, saGroupCaptions);

				// A single text item, created fresh each time the form loads.
				ContentText ct = new ContentText ();
				ToolboxItem tbit = new ToolboxItem (toolboxContent, 0);
				tbit.Image = ct.Image;
				tbit.Text = ct.Name;
				tbit.Tag = ct;
				m_tbgGroups[2].AddItem (tbit);
				m_tbgGroups[2].Expand ();

				toolboxGroups = CreateToolboxGroupFor (toolBoxChunks, 1, saGroupCaptions);

				// This must follow the group creation, because LoadProject clears and fills
				// m_tbgGroups[0] and [1].
				if (!m_bNewProject)
					LoadProject ();

				// Pictures and text are shown for at least 5 seconds.
				nudPictureContentTimeToShow.Minimum = 5;

				// IndexOf returns -1 for a value missing from the list, which leaves the combo
				// with no selection.
				cmbTargetResolution.SelectedIndex = cmbTargetResolution.Items.IndexOf (m_smideoProject.TargetResolution);
				txtTargetVideoFile.Text = m_smideoProject.TargetFile;
				cmbVideoEffectsType.SelectedIndex = cmbVideoEffectsType.Items.IndexOf (m_smideoProject.TargetEffects);

				me = this;
				this.Focus ();

			} catch (Exception ex) {
                	// Any failure during setup is reported, and the form stays open with whatever
                	// was built.
                	MessageBox.Show(Globals.Language.GetEntry("Error0019") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Creates groupCount groups in caption order, each with a bold 8-point sans font, and adds
		/// them to the toolbox. saGroupCaptions must have at least groupCount entries.
		/// </summary>
		private ToolboxGroup[] CreateToolboxGroupFor (Toolbox toolbox, int groupCount, string[] saGroupCaptions) {
			ToolboxGroup[] tbgGroups = new ToolboxGroup[groupCount];

			for (int i = 0; i < groupCount; i++) {
				tbgGroups[i] = new ToolboxGroup ();
				tbgGroups[i].Text = saGroupCaptions[i];
				tbgGroups[i].Font = new System.Drawing.Font (System.Drawing.FontFamily.GenericSansSerif, 8F, System.Drawing.FontStyle.Bold);
				toolbox.AddGroup (tbgGroups[i]);
			}
			return tbgGroups;
		}

		private void tabctrlWizard_SelectedIndexChanged (object sender, EventArgs e) {
			try {
				// Moving past the video page with an empty sequence is bounced back. Setting
				// SelectedIndex raises this event again, and it then passes because the index
				// equals iTabVideo.
				int iTabVideo = tabctrlWizard.TabPages.IndexOf (tabVideo);

				if (tabctrlWizard.SelectedIndex > iTabVideo && PlayContentPanel.Controls.Count == 0) {
					MessageBox.Show (Globals.Language.GetEntry ("MinimumVideoSequence"), Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					tabctrlWizard.SelectedIndex = iTabVideo;
				}

				// A Tag other than "Play" means playback is running, so calling the click handler
				// toggles it off.
				if ((string)btnPlayAudioSequence.Tag != "Play")
					btnPlayAudioSequence_Click (btnPlayAudioSequence, null);

				// The audio panel is refreshed when entering the audio tab, but only if no
				// selected audio had to be stopped first.
				if ((string)btnPlaySelectedAudio.Tag != "Play")
					btnPlaySelectedAudio_Click (btnPlaySelectedAudio, null); // If an audio is playing stop it
				else if (tabctrlWizard.SelectedTab == tabAudio)
				{
					FillManageAudioPanel();
				}
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0020") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnBack_Click (object sender, EventArgs e) {
			// Has no effect on the first page.
			if (tabctrlWizard.SelectedIndex > 0)
				tabctrlWizard.SelectedIndex = tabctrlWizard.SelectedIndex - 1;
		}

		/// <summary>
		/// Reads the last 100 lines of the log file that belongs to the given file.
		///  </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public static string GetLogLines (string file) {
			string logfile;
			try {
				// Replaces the last six characters with "log": "clip.smideo" (11 characters) keeps
				// "clip." and becomes "clip.log". A name shorter than six characters throws, and
				// the catch returns that message.
				logfile = file.Substring (0, file.Length - 6) + "log";

				StreamReader sr = new StreamReader (logfile);
				ArrayList logLines = new ArrayList ();

				string line;
				while ((line = sr.ReadLine ()) != null) {
					logLines.Add (line);
				}
				sr.Close ();

				// Removes lines from the front, so only the last 100 remain.
				while (logLines.Count > 100) {
					logLines.RemoveAt (0);
				}

				// Each line is prefixed with "\n", so any non-empty result starts with a newline;
				// an empty log gives "".
				String content = "";
				foreach (string line2 in logLines)
					content = content + "\n" + line2;

				return content;
			} catch (Exception ex) {
				// The caller receives the exception text in place of the log contents.
				return ex.Message;
			}
		}

		private void btnCancel_Click (object sender, EventArgs e) {
			// Close still runs FormProject_FormClosing, so the save prompt can appear after
			// Cancel.
			DialogResult = DialogResult.Cancel;
			Hide ();
			Close ();
		}

		private void FormProject_FormClosing (object sender, FormClosingEventArgs e) {
			try {
				if (converterLock > 0) {
					// Other close reasons, such as a system shutdown, go ahead while the converter
					// runs.
					if (e.CloseReason == CloseReason.FormOwnerClosing || e.CloseReason==CloseReason.UserClosing) {
						MessageBox.Show(Globals.Language.GetEntry("plsWaitForConverter"));
						e.Cancel = true;
						return;
					}
				}

				timerPlayChunk.Stop ();
				timerVideoContentStartChanged.Stop ();

				// Playback and narration are stopped here, even when the close is cancelled at the
				// save prompt below.
				if ((string)btnPlayAudioSequence.Tag != "Play")
					btnPlayAudioSequence_Click (btnPlayAudioSequence, null); // If an audio is playing stop it

				if ((string)btnPlaySelectedAudio.Tag != "Play")
					btnPlaySelectedAudio_Click (btnPlaySelectedAudio, null); // If an audio is playing stop it

				// A non-empty narration tag is taken to mean a narration is in progress.
				if ("" != (string)btnNarrate.Tag) { // If we are in the middle of a narration stop it 
					timerNarrate.Stop(); 
					AudioNarration.CancelNarration();
					}

				// Both Yes and No let the form close. Cancel, or a save that fails, keeps it open.
				if ((string)Tag != "init" && IsSaveRequired ()) {
					DialogResult dr = MessageBox.Show (Globals.Language.GetEntry ("SaveProjectChanges"), Smideo.Properties.Resources.strAppName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dr == DialogResult.Yes) {
						// A project that cannot be saved keeps the window open, so nothing is lost.
						try {
							SaveProject ();
						} catch (Exception ex) {
							MessageBox.Show (ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = true;
						}
					} else if (dr == DialogResult.Cancel) {
						e.Cancel = true;
					} else {
						// For a new project, answering No removes the whole folder recursively,
						// including anything FormAddContent placed there, since it is given this
						// folder.
						if (m_bNewProject) {
							// Remove new create directory if save is refused
							Directory.Delete (Path.GetDirectoryName (m_strProjectFile), true);
						}
					}
				}

				// The watcher is released only when the form really closes. Any exception in this
				// handler is swallowed, and the close goes ahead unless e.Cancel was already set.
				if (!e.Cancel && watcher != null) {
					watcher.Dispose();
					watcher = null;
				}
			} catch (Exception) {
			}
		}

		private void chkShowFirstPage_CheckedChanged (object sender, EventArgs e) {
			try {
				// Save settings
				Globals.AppSettings.ShowProjectWizardStartPage = !chkShowFirstPage.Checked;
				// Checked means hide the start page. The setting is stored as "True" or "False"
				// and takes effect the next time the form loads, since the page is removed in
				// FormProject_Load.
				Registry.SetValue (Smideo.Properties.Resources.strHKCUKey, "ShowFirstWizardPage", Globals.AppSettings.ShowProjectWizardStartPage.ToString ());
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0022") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnAddContent_Click (object sender, EventArgs e) {
			try {
				// Clears the preview's media before the add dialog opens.
				axWMP.URL = null;
				FormAddContent frm = new FormAddContent (Path.GetDirectoryName (m_strProjectFile));
				DialogResult dr = frm.ShowDialog();
				if (dr == DialogResult.OK) {
					bool bExists;
					ToolboxItem tbi;
					ToolboxItem tbichunk;
					foreach (ContentFile cf in frm.SelectedContents) {
						bExists = false;
						// Videos are matched by file name and chunk size together, so the same
						// file with a different chunk size becomes a separate toolbox item. Each
						// of its chunks is added as a level-1 sub-item.
						if (cf.Type == "video") {
							// Add video only if not added to the content panel
							ContentVideoFile cvf = (ContentVideoFile) cf;
							foreach (ToolboxItem tbic in m_tbgGroups[0].Controls) {
								ContentVideoFile cvf2 = (ContentVideoFile) tbic.Tag;
								if (cvf2.FileName == cvf.FileName && cvf2.ChunkSize == cvf.ChunkSize) {
									m_tbgGroups[0].Expand ();
									tbic.Focus ();
									bExists = true;
									break;
								}
							}
							if (!bExists) {
								tbi = new ToolboxItem (toolboxContent, 0);
								tbi.Image = cvf.Image;
								tbi.Text = cvf.Name;
								tbi.Tag = cvf;
								foreach (ContentVideoChunk cvfc in cvf.Chunks) {
									tbichunk = new ToolboxItem (toolboxContent, 1);
									tbichunk.Image = cvfc.Image;
									tbichunk.Text = cvfc.Name;
									tbichunk.Tag = cvfc;
									tbi.AddSubItem (tbichunk);
								}
								m_tbgGroups[0].AddItem (tbi);
								m_tbgGroups[0].Expand ();
								tbi.Expand ();
								tbi.Focus ();
							}
						} else {
							// A picture is optionally copied to the end of the sequence, whether
							// or not it is already in the toolbox. The toolbox check below matches
							// by file name only.
							if (frm.AddSelectedToProject) {
								// Add to content panel
								ContentFile cf2 = new ContentPictureFile ((ContentPictureFile) cf);
								Button btn = PlayContentPanel.AddItem (cf2.Name, cf2.Image, false);
								btn.Tag = cf2;
								btn.Focus ();
								toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Picture") + ": " + Path.GetFileName (cf2.FileName));
							}

							// Add to toolbox
							foreach (ToolboxItem tbic in m_tbgGroups[1].Controls) {
								ContentFile cf2 = (ContentFile) tbic.Tag;
								if (cf2.FileName == cf.FileName) {
									m_tbgGroups[1].Expand ();
									tbic.Focus ();
									bExists = true;
									break;
								}
							}
							if (!bExists) {
								ContentPictureFile cpf = (ContentPictureFile) cf;
								tbi = new ToolboxItem (toolboxContent, 0);
								tbi.Image = cpf.Image;
								tbi.Text = cpf.Name;
								tbi.Tag = cpf;
								m_tbgGroups[1].AddItem (tbi);
								m_tbgGroups[1].Expand ();
								tbi.Focus ();
							}
						}
					}
				}
				// Skipped when an exception occurs above.
				frm.Close ();
				frm.Dispose ();
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0023") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnDeleteContent_Click (object sender, EventArgs e) {
			try {
				// Removes the item only from the toolbox; sequence buttons hold their own copies
				// and stay. The selection moves to the item that took its place, else to the new
				// last item, else to none. For example, deleting index 2 of 3 leaves a count of 2,
				// so index 1 is selected.
				if (toolboxContent.SelectedItem == null) return;

				ToolboxGroup parentGroup = (ToolboxGroup) toolboxContent.SelectedItem.Parent;
				if (parentGroup != null) {
					int iCurrIndex = parentGroup.Controls.IndexOf (toolboxContent.SelectedItem);
					parentGroup.Controls.Remove (toolboxContent.SelectedItem);
					if (iCurrIndex < parentGroup.Controls.Count)
						toolboxContent.SelectedItem = (ToolboxItem) parentGroup.Controls[iCurrIndex];
					else if (parentGroup.Controls.Count > 0)
						toolboxContent.SelectedItem = (ToolboxItem) parentGroup.Controls[parentGroup.Controls.Count - 1];
					else
						toolboxContent.SelectedItem = null;
					toolboxContent.RecalculateLayout ();
				}
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0023") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void toolboxContent_ItemPressed (object sender, ToolboxEventArgs e) {
			try {
				ContentFile cf = (ContentFile) e.Item.Tag;
				// A video adds a copy of every chunk in order and selects the last one added; with
				// no chunks, btn stays null and is assigned as the selection.
				if (cf.Type == "video") {
					ContentVideoFile cvf = (ContentVideoFile) cf;
					Button btn = null;
					ContentVideoChunk chunk;
					foreach (ContentVideoChunk cvc in cvf.Chunks) {
						chunk = new ContentVideoChunk (cvc);
						btn = PlayContentPanel.AddItem (chunk.Name, chunk.Image, false);
						btn.Tag = chunk;
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Video") + ": " + Path.GetFileName (chunk.FileName));
					}
					PlayContentPanel.SelectedItem = btn;
				} else {
					// Add a copy of the picture, text or video chunk content
					ContentFile cfNew = null;
					Button btn = new Button ();
					if (cf.Type == "picture") {
						cfNew = new ContentPictureFile ((ContentPictureFile) cf);
					} else if (cf.Type == "text") {
						cfNew = new ContentText ((ContentText) cf);
					} else {
						cfNew = new ContentVideoChunk ((ContentVideoChunk) cf);
					}
					// Selecting the item reads its Tag, so it is focused (and selected) only once the
					// Tag is set.
					btn = PlayContentPanel.AddItem (cfNew.Name, cfNew.Image, false);
					btn.Tag = cfNew;
					btn.Focus ();
					if (cf.Type == "picture") {
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Picture") + ": " + Path.GetFileName (cfNew.FileName));
					} else if (cf.Type == "text") {
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Text") + ":\r\n" + cfNew.FileName);
					} else {
						toolTip1.SetToolTip (btn, Globals.Language.GetEntry ("Video") + ": " + Path.GetFileName (cfNew.FileName));
					}
				}
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0023") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void toolboxContent_ItemSelected (object sender, ToolboxEventArgs e) {
			if (e.Item == null) {
				btnDeleteContent.Enabled = false;
				return;
			}
			ContentFile cf = (ContentFile) e.Item.Tag;
			// Only videos and pictures can be deleted; text items and chunks cannot.
			btnDeleteContent.Enabled = (cf.Type == "video" || cf.Type == "picture");
		}

		private void toolboxContent_ItemDraged (object sender, ToolboxEventArgs e) {
			// The drop worker reads this on its next run and clears it.
			m_tbiDragItem = e.Item;
		}

		private void btnDeleteFromVideoSequence_Click (object sender,EventArgs e) {
			if (PlayContentPanel.SelectedItem == null) return;
			PlayContentPanel.RemoveItem (PlayContentPanel.SelectedItem);
		}

		private void btnVideoSequenceMoveLeft_Click (object sender,EventArgs e) {
			if (PlayContentPanel.SelectedItem == null) return;
			// The selection handler enables the move buttons only where a move is possible.
			PlayContentPanel.MoveItemLeft (PlayContentPanel.SelectedItem);
		}

		private void btnVideoSequenceMoveRight_Click (object sender, EventArgs e) {
			if (PlayContentPanel.SelectedItem == null) return;
			PlayContentPanel.MoveItemRight (PlayContentPanel.SelectedItem);
		}

		private void PlayContentPanel_ItemSelectionChanged (object sender, PlayContentPanelEventArgs e) {
			// The Next button is allowed only while the sequence holds at least one item.
			wizardPageVideoSequence.AllowNext = PlayContentPanel.CountItems () > 0;
			try {
				this.Cursor = Cursors.WaitCursor;

				//Clear fields
				gbContentProperties.SuspendLayout ();
				// All previews and timers are reset first, so the previous item's playback never
				// carries over to the new selection.
				gbVideoPreview.Visible = false;
				gbPicturePreview.Visible = false;
				gbContentTitle.Visible = true;
				gbContentProperties.Enabled = true;
				timerVideoContentStartChanged.Stop ();
				timerPlayChunk.Stop ();
				axWMP.URL = null;
				

				if (e.Item == null) {
					btnDeleteFromVideoSequence.Enabled = false;
					btnVideoSequenceMoveLeft.Enabled = false;
					btnVideoSequenceMoveRight.Enabled = false;
					gbContentTitle.Visible = false;
					gbContentProperties.Enabled = false;
				} else {
					//Set manipulation buttons status
					btnDeleteFromVideoSequence.Enabled = true;
					// Move right is disabled on the last button and move left on the first.
					btnVideoSequenceMoveRight.Enabled = (PlayContentPanel.Controls.IndexOf (e.Item) < (PlayContentPanel.Controls.Count-1));
					btnVideoSequenceMoveLeft.Enabled = (PlayContentPanel.Controls.IndexOf (e.Item) > 0);

					//Set general fields
					ContentFile cf = (ContentFile) e.Item.Tag;
					txtContentTitle.Text = cf.Title;
					txtContentTitle.ForeColor = cf.TitleColor;
					txtContentSubTitle.Text = cf.SubTitle;
					txtContentSubTitle.ForeColor = cf.SubTitleColor;
		
					if (cf.Type == "picture") {
						ContentPictureFile cpf = (ContentPictureFile) cf;
						gbPicturePreview.Visible = true;
						// Stored backslashes are turned into the platform separator.
						// Image.FromFile keeps the file locked while the image is in use.
						pbPictureContentPreview.Image = Image.FromFile (cpf.FileName.Replace ('\\', Path.DirectorySeparatorChar), false);
						lbPicturePreview1.Text = Globals.Language.GetEntry ("FormProject.lbPicturePreview1");
						nudPictureContentTimeToShow.Value = cpf.TimeToShow;
	                } else if (cf.Type == "text") {
						ContentText ct = (ContentText) cf;
						gbPicturePreview.Visible = true;
						
						lbPicturePreview1.Text = Globals.Language.GetEntry ("ShowText");
						pbPictureContentPreview.Image = Properties.Resources.TextContent;
						nudPictureContentTimeToShow.Value = ct.TimeToShow;
					} else {
						ContentVideoChunk cvc = (ContentVideoChunk) cf;
						gbVideoPreview.Visible = true;

						checkBoxUseTheAudio.Checked = cvc.UseAudio;
						// The start slider runs from StartTime to StartTime+Length-5, so the
						// chosen start leaves at least 5 seconds: StartTime 30 and Length 20 give
						// 30..45. The length slider runs from 5 to Length. Minimum and Maximum are
						// set before Value so that Value falls within range; an out-of-range value
						// throws, and the catch below disables the controls.
						trackBarVideoContentStart.Enabled = cvc.Length > 5;
						trackBarVideoContentStart.Minimum = cvc.StartTime;
						trackBarVideoContentStart.Maximum = cvc.StartTime + cvc.Length - 5;
						trackBarVideoContentStart.Value = cvc.UserStartTime;
						// Shown as minutes:seconds, with minutes above 59 left as they are.
						lbVideoContentStart.Text = (cvc.UserStartTime / 60).ToString ("00") + ":" + (cvc.UserStartTime % 60).ToString ("00");
						trackBarVideoContentLength.Enabled = cvc.UserLength > 5;
						trackBarVideoContentLength.Minimum = 5;
						trackBarVideoContentLength.Maximum = cvc.Length;
						trackBarVideoContentLength.Value = cvc.UserLength;
						lbVideoContentLength.Text = (cvc.UserLength / 60).ToString ("00") + ":" + (cvc.UserLength % 60).ToString ("00");
						axWMP.URL = cvc.FileName;
						// Playback is positioned at the chunk's StartTime before the timer starts.
						axWMP.Ctlcontrols.currentPosition = cvc.StartTime;
						timerVideoContentStartChanged.Start ();
					}
				}
				gbContentProperties.ResumeLayout ();
				this.Cursor = Cursors.Default;
			} catch (Exception ex) {
                MessageBox.Show (Globals.Language.GetEntry ("Error0023") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On error the selection is treated as empty: the manipulation buttons are
				// disabled and the properties are hidden.
				btnDeleteFromVideoSequence.Enabled = false;
				btnVideoSequenceMoveLeft.Enabled = false;
				btnVideoSequenceMoveRight.Enabled = false;
				gbContentTitle.Visible = false;
				gbContentProperties.Enabled = false;
				wizardPageVideoSequence.AllowNext = PlayContentPanel.CountItems () > 0;
			}
		}

		private void btnCancelAdding_Click (object sender, EventArgs e) {
			btnCancelAdding.Enabled = false;
			// CancelAsync only raises CancellationPending; the worker checks it between dropped
			// files.
			bwAddToVideoSequence.CancelAsync ();
		}

		private void PlayContentPanel_DragDrop (object sender, DragEventArgs e) {
			btnCancelAdding.Enabled = true;
			pnStatus.Visible = true;

			this.Activate();
		
			// The drop target is taken from the screen point, converted to panel coordinates.
			m_btnAfter = PlayContentPanel.GetNearestItem (PlayContentPanel.PointToClient (new Point (e.X, e.Y)));

			object draggedFiles = null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				draggedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
		
			// The argument is null for a drag from the toolbox, and the worker then uses
			// m_tbiDragItem.
			bwAddToVideoSequence.RunWorkerAsync (draggedFiles);

			// Computed before the worker finishes, so it reflects the count before this drop.
			wizardPageVideoSequence.AllowNext = PlayContentPanel.CountItems () > 0;
		}

		private void bwAddToVideoSequence_DoWork (object sender, DoWorkEventArgs e) {
			try {
				string[] draggedFiles = (string[])e.Argument;
				m_lstContent = new List<ContentFile> ();
				// A toolbox drag takes priority over dropped files.
				if (m_tbiDragItem != null) {
					m_lstContent.Add ((ContentFile) m_tbiDragItem.Tag);
					m_tbiDragItem = null;  //  This is the apropriate place to set it null. Removing it from beginning of this function creates problems.
				} else if (draggedFiles != null) {
					string strExt;
					foreach (string s in draggedFiles) {
						// Cancelling discards the whole list, including pictures already accepted.
						if (bwAddToVideoSequence.CancellationPending) {
							m_lstContent.Clear ();
							break;
						}
						strExt = Path.GetExtension (s);
						// The extension is taken without its dot and lowercased, so "Photo.JPG" is
						// checked as "jpg" against the supported formats string. Files that do not
						// match are skipped without notice.
						if (strExt.Length > 1 && Smideo.Properties.Resources.strSupportedImageFormats.Contains (strExt.Substring (1).ToLower ())) {
							m_lstContent.Add (new ContentPictureFile (s));
						}
					}
				}
			} catch (Exception ex) {
				// On any error the partial list is emptied before the message is shown.
				m_lstContent.Clear ();
                MessageBox.Show (Globals.Language.GetEntry ("Error0023") + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
