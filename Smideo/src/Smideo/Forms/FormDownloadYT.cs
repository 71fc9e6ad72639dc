/*
 * Lets the user enter a video page address, then reads the page to show its title and thumbnail,
 * lists the available formats and saves a larger preview image in the project folder.
 * btnDownload_Click builds a YouTubeVideo from the chosen format, hooks its progress and
 * completion events and starts the download into the target folder under a name that does not
 * overwrite an existing file. On completion, a cancelled or failed download is deleted; an .avi or
 * .mp4 file closes the form, and other files go to VideoConverter. Converter callbacks reach the
 * UI through `me`, which is set in Load, and the shared errorOccurred flag decides whether closing
 * returns OK or Cancel.
 */
using System;
using System.Windows.Forms;
using GaldaDex.Youtube;
using System.IO;
using System.Drawing;
using Smideo.Properties;
using GaldaDex.Common;
using Smideo.Helpers;
using System.Threading;

namespace Smideo.Forms {

	public partial class FormDownloadYT : Form {
		/// <summary>
		/// Comes from the constructor. It is the default target folder and the place where the
		/// preview image is saved.
		/// </summary>
		private string m_strProjectFolder;
		/// <summary>
		/// Download path, renamed as needed to avoid existing files. It is deleted if the download
		/// is cancelled or fails, or if the converter reports an error.
		/// </summary>
		private string m_strResultFile;
		public string ResultFile {
			get { return m_strResultFile; }
		}

		private String convertingVideo;
		private delegate void closeMeDelegate();
		private delegate void setTextDelegate(String text);

		private YouTubeHTML m_ytDownloader;
		private YouTubeVideo m_video;
		private String whitespace = " ";
		/// <summary>
		/// Path handed back to the caller: the download itself for .avi/.mp4, otherwise the
		/// download path plus ".converted.avi" once conversion completes.
		/// </summary>
		public String newfilename;
		private FormDownloadYT me;

		/// <summary>
		/// Read from converter callbacks and set through setTextError. Once true, progress text
		/// stops changing and closing yields Cancel.
		/// </summary>
		public volatile Boolean errorOccurred;

		public FormDownloadYT(String strProjectFolder) {
			InitializeComponent();
			m_strProjectFolder = strProjectFolder;
			txtTargetFolder.Text = strProjectFolder;
			m_ytDownloader = new YouTubeHTML();
			errorOccurred = false;
			LocalizeFromDesigner();
		}

		/// <summary>
		/// Keys are the form name plus ".Designer.this." plus the control name, e.g.
		/// "FormDownloadYT.Designer.this.btnCancel". The first failing lookup is logged, and every
		/// text after it keeps its designer value.
		/// </summary>
		private void LocalizeFromDesigner() {
			try {
				gbURL.Text = C.L.GetEntry(this.Name + ".Designer.this." + gbURL.Name);
				gbFolder.Text = C.L.GetEntry(this.Name + ".Designer.this." + gbFolder.Name);
				btnDownload.Text = C.L.GetEntry(this.Name + ".Designer.this." + btnDownload.Name);
				btnCancel.Text = C.L.GetEntry(this.Name + ".Designer.this." + btnCancel.Name);
				lbProgress.Text = C.L.GetEntry(this.Name + ".Designer.this." + lbProgress.Name);
				this.Text = C.L.GetEntry(this.Name + ".Designer.this");

				label1.Text = Globals.Language.GetEntry("youtubeform.youtubeurl");
				groupBox1.Text = Globals.Language.GetEntry("youtubeform.preview");
			} catch (Exception ex) {
				C.log(ex);
			}
		}

		private void btnOpenFolder_Click(object sender, EventArgs e) {
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.RootFolder = Environment.SpecialFolder.MyComputer;
			if (dialog.ShowDialog()==DialogResult.OK) {
				txtTargetFolder.Text = dialog.SelectedPath;
			} 
		}

		/// <summary>
		/// The progress panel is visible only while a download is running. Answering No keeps the
		/// form open; Yes returns Cancel and stops the download.
		/// </summary>
		private void FormDownloadYT_FormClosing(object sender, FormClosingEventArgs e) {
			if (pnProgress.Visible) {
				DialogResult dlgRes = MessageBox.Show(C.L.GetEntry(this.Name + ".Download.Sure"), Resources.strAppName,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgRes!=DialogResult.Yes) {
					e.Cancel = true;
					return;
				} else {
					DialogResult = DialogResult.Cancel;
					m_video.CancelDownloading();
				}
			}
		}

		private void txtURL_Leave(object sender, EventArgs e) {
		}

		/// <summary>
		/// Every edit clears the error, the format list and the preview. The page is read only for
		/// non-empty text that VerifyURL accepts.
		/// </summary>
		private void txtURL_TextChanged(object sender, EventArgs e) {
			labelError.Text = String.Empty;
			cmbFromats.Items.Clear();
			cmbFromats.Enabled = false;

			if (pbPreview.Image!=null) {
				pbPreview.Image.Dispose();
				pbPreview.Image = null;
			}

			if (txtURL.Text!="" && m_ytDownloader.VerifyURL(txtURL.Text)) {
				try {
					m_ytDownloader.Read(txtURL.Text);
				} catch (Exception) {
					// labelInfo still holds whatever it showed before, so an earlier title can
					// keep Download enabled.
					btnDownload.Enabled = ((txtURL.Text!="") && (labelInfo.Text!=""));
					labelError.Text = C.L.GetEntry("FormDownloadYT.Valid");
					return;
				}

				try {
					labelInfo.Text = m_ytDownloader.VideoTitle;

					// The small thumbnail goes through a temporary file.
					var imagePath = Path.GetTempFileName();
					m_ytDownloader.DownloadPicture(imagePath);
					// Mono leaves this borderless CenterImage box blank for an image read straight from a
					// file; a copy in memory is drawn.
					using (Image thumb = Image.FromFile(imagePath))
						pictureBoxVideoThumb.Image = new Bitmap(thumb);

					btnDownload.Enabled = true;

					// The page is read a second time. An empty format list counts as a failure and
					// clears the list, but execution continues and adds the empty list below.
					try {
						m_ytDownloader.Read(txtURL.Text);
						if (m_ytDownloader.ListAvailableVideo.Count==0) {
							throw new Exception("No any available formats");
						}
					} catch (Exception) {
						pbPreview.Image = null;
						cmbFromats.Items.Clear();
						cmbFromats.Enabled = false;
					}

					cmbFromats.Items.AddRange(m_ytDownloader.ListAvailableVideo.ToArray());
					// 360P wins and stops the scan; otherwise the last 720P seen stays selected.
					// For example, [720P, 360P] selects 360P and [720P, 480P] selects 720P.
					foreach (YouTubeVideo video in cmbFromats.Items) {
						if (video.Format==YouTubeFormat.Quality_360P) {
							cmbFromats.SelectedItem = video;
							break;
						} else if (video.Format==YouTubeFormat.Quality_720P) {
							cmbFromats.SelectedItem = video;
						}
					}
					cmbFromats.Enabled = true;
					try {
						// The path is built with backslashes and then switched to the platform
						// separator.
						String imageFileName = (m_strProjectFolder + "\\" + m_ytDownloader.GetPictureFileName()).Replace('\\', Path.DirectorySeparatorChar);

						if (File.Exists(imageFileName+".tmp"))
							File.Delete(imageFileName+".tmp");
						m_ytDownloader.DownloadPicture(imageFileName+".tmp");

						using (Image tmpimg = Image.FromFile(imageFileName+".tmp")) {
							// Scales to a width of 640. For example, 480x360 gives a factor of
							// 1.333 and 640x480.
							double dbl = 640.0 / tmpimg.Width;
							using (Image img = new Bitmap(tmpimg, (int)(tmpimg.Width*dbl), (int)(tmpimg.Height*dbl))) {
								if (File.Exists(imageFileName))
									File.Delete(imageFileName);
								img.Save(imageFileName);
							}
						}
						pbPreview.Image = Image.FromFile(imageFileName);
					} catch (Exception) {
					}
				} catch (Exception ex) {
					// Clearing the address raises TextChanged again with empty text, which leaves
					// Download disabled.
					label2.Visible = false;
					pbPreview.Image = null;
					cmbFromats.Items.Clear();
					cmbFromats.Enabled = false;
					C.log(ex);
					labelError.Text = C.L.GetEntry("FormDownloadYT.Valid");
					txtURL.Text = String.Empty;
				}

			}
			// Download needs both an address and a title.
			btnDownload.Enabled = ((txtURL.Text!="") && (labelInfo.Text!=""));
		}


		private void btnDownload_Click(object sender, EventArgs e) {
			try {
				gbURL.Visible = false;
				if (pbPreview.Image!=null) {
					pbPreview.Image.Dispose();
					pbPreview.Image = null;
				}
				btnDownload.Visible = false;
				pnProgress.Visible = true;
				String url = YouTube.Dynamic.Html.GetYouTubeDownloadUrlv2(m_ytDownloader.m_strHTML);
				m_ytDownloader.VerifyURL(url);
				// The format chosen in the list is downloaded; without one, the stream Read took
				// from the page.
				YouTubeVideo chosen = cmbFromats.SelectedItem as YouTubeVideo;
				YouTubeVideo vid = (chosen!=null) ? new YouTubeVideo(chosen.Format, chosen.VideoURL) : new YouTubeVideo(m_ytDownloader.m_youtube_video_url.Format, m_ytDownloader.m_youtube_video_url.Url);
				m_video = vid;


				vid.DownloadProgressEvent+=new System.Net.DownloadProgressChangedEventHandler(m_video_DownloadProgressEvent);
				vid.DownloadCompleted+=new System.ComponentModel.AsyncCompletedEventHandler(m_video_DownloadCompleted);
				// Folder, cleaned title and the extension the chosen stream reports.
				m_strResultFile = txtTargetFolder.Text+"\\"+clearFilepath(m_ytDownloader.VideoTitle)+"."+vid.GetExtention();

				// If "Clip.mp4" exists, "Clip1.mp4" is tried, then "Clip2.mp4". Each number is
				// added to the first name, not to the last one tried.
				int i = 1;
				String strFirstChoice = m_strResultFile;
				while (File.Exists(m_strResultFile)) {
					// Если файл уже существует, то перестраиваем имя файла, чтобы нечаянно его не перезатереть
					m_strResultFile = Path.GetDirectoryName(strFirstChoice)+"\\"+Path.GetFileNameWithoutExtension(strFirstChoice)+i.ToString()+Path.GetExtension(strFirstChoice);
					i++;
				}
				// Returns before the file is done; progress and the result come through the events
				// hooked above.
				vid.DownloadFile(m_strResultFile);
				lbProgress.Text = "Downloading started";
			} catch (Exception ex) {
				MessageBox.Show("Error happened. Please contact to the customer support"+"\r\nError details:"+"\r\n"+ex.Message,
				Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Restores the input view so the user can try again.
				gbURL.Visible = true;
				btnDownload.Visible = true;
				pnProgress.Visible = false;
			}
		}

		/// <summary>
		/// Undoes percent-encoding (e.g. "%20" becomes a space), ignoring decode failures, then
		/// removes every invalid file-name or path character, so "A/B" becomes "AB".
		/// </summary>
		private String clearFilepath(String path) {
			try {
				path = Uri.UnescapeDataString(path);
			} catch (Exception) {
			}

			String invalids = new String(Path.GetInvalidFileNameChars())+new String(Path.GetInvalidPathChars());

			String result = path;
			foreach (char c in invalids) {
				result = result.Replace(c.ToString(), String.Empty);
			}

			return result;
		}

		/// <summary>
		/// Stops a running download, if any, and hides the form with Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			if (m_video != null) {
				m_video.CancelDownloading();
			}
			DialogResult = DialogResult.Cancel;
			Hide();
		}

		void m_video_DownloadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
			if (e.Cancelled) {
				DialogResult = DialogResult.Cancel;
				lbProgress.Text = String.Format(C.L.GetEntry(this.Name + ".Download.Started"));
			} else if (e.Error != null) {
				MessageBox.Show(Globals.Language.GetEntry("FormDownloadYT.Download.Error") + e.Error.Message,
				Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				gbURL.Visible = true;
				btnDownload.Visible = true;
				pnProgress.Visible = false;
			} else {
				lbProgress.Text = String.Format(C.L.GetEntry(this.Name + ".Download.Complete"));
			}
			// A stopped or failed download leaves at most part of the file; it is removed, and
			// nothing is converted or returned.
			if (e.Cancelled || e.Error != null) {
				if (File.Exists(m_strResultFile)) {
					File.Delete(m_strResultFile);
				}
				return;
			}
			// Only .avi and .mp4 are kept as downloaded. EndsWith is case-sensitive here, so
			// ".MP4" still goes to conversion.
			if (File.Exists(m_strResultFile)) {
				if (m_strResultFile.EndsWith(".avi") || m_strResultFile.EndsWith(".mp4")) {
					newfilename = m_strResultFile;
					closeMePlease();
					return;
				}
				newfilename = m_strResultFile + ".converted";
				VideoConverter converter = new VideoConverter(m_strResultFile, newfilename, Converter.ConversionType.AVI);
				converter.Completed += new EventHandler(converter_Completed);
				converter.Output += new Converter.OutputEventHandler(converter_Output);
				converter.ConvertAsync();
			}
		}
		/// <summary>
		/// Output containing "Unsupported" is reported once as an error, which also marks the run
		/// as failed. Other output is shown after the localized "converting" prefix. Calls off the
		/// UI thread are marshalled through Invoke on `me`.
		/// </summary>
		private void converter_Output(Converter converter, String text) {
			if (!String.IsNullOrEmpty(text)) {
				if (text.Contains("Unsupported")) {
					String mess = Globals.Language.GetEntry("youtubeDownloadHasUnsupportedFormat");
					if((me.InvokeRequired) && (!errorOccurred)) {
						me.Invoke(new setTextDelegate(setTextError),mess+". Reason: "+text);
						return;
					}
					if(!errorOccurred) {
						setTextError(mess+". Reason: "+text);
					}
					return;
				}
			}
			if((me.InvokeRequired) && (!errorOccurred)) {
				me.Invoke(new setTextDelegate(setText), convertingVideo+whitespace+text);
				return;
			}
			if(!errorOccurred) {
				setText(convertingVideo+whitespace+text);
			}
		}
		private void setText(String txt) {
			if (!errorOccurred) {
				lbProgress.Text = txt;
			}
		}
		/// <summary>
		/// The guard makes the message box appear only for the first error.
		/// </summary>
		private void setTextError(String txt) {
			if (!errorOccurred) {
				lbProgress.Text = txt;
				MessageBox.Show(txt);
				errorOccurred = true;
			}
		}
		/// <summary>
		/// Picks the result from errorOccurred. On error, the downloaded file is deleted and the
		/// caller gets Cancel.
		/// </summary>
		private void closeMePlease() {
			Thread.Sleep(500);
			Hide();
			DialogResult = errorOccurred ? DialogResult.Cancel : DialogResult.OK;
			if(errorOccurred) {
				if(File.Exists(m_strResultFile)) {
					File.Delete(m_strResultFile);
				}
			}
			Close();
		}

		/// <summary>
		/// newfilename becomes e.g. "Clip.flv.converted.avi". The source download is removed only
		/// if that converted file exists.
		/// </summary>
		private void converter_Completed(object sender, EventArgs e) {
			Thread.Sleep(1000);
			newfilename += ".avi";
			if(File.Exists(newfilename)) {
				File.Delete(m_strResultFile);
			}
			if (me.InvokeRequired) {
				me.Invoke(new closeMeDelegate(closeMePlease));
				return;
			}
			closeMePlease();
		}

		void m_video_DownloadProgressEvent(object sender, System.Net.DownloadProgressChangedEventArgs e) {
			pbProgress.Value = e.ProgressPercentage;
			// Bytes become megabytes to two places; for example, 5242880 bytes shows "5.00".
			lbProgress.Text = String.Format("Downloading {0} MB of {1} MB", (e.BytesReceived/1024f/1024f).ToString("0.00"), (e.TotalBytesToReceive/1024f/1024f).ToString("0.00"));
		}

		/// <summary>
		/// Must run before any converter callback, since those use `me` and convertingVideo.
		/// </summary>
		private void FormDownloadYT_Load(object sender, EventArgs e) {
			me = this;
			convertingVideo = Globals.Language.GetEntry("convertingVideo");
		}
	}
}
