/*
 * Lists content packs read from an online XML index, then downloads, unzips and installs the ones
 * the user selects. On load a worker thread fetches the index, and a 300 ms timer keeps queuing
 * that fetch until the list has entries; parsed packs go into a static list that is bound to the
 * list box on the UI thread. Each selected pack is downloaded asynchronously to a numbered zip,
 * and its completion handler unzips it, moves the content into the library and records its URL in
 * the settings. Progress moves in four equal steps per pack, and the form closes itself once the
 * bar reaches 97 or more.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Xml.Serialization;
using Smideo.Helpers;
using AbCommons.Internet;
using Smideo;

namespace Smideo
{
	public partial class DownloadContentForm : Form
	{
		/// <summary>
		/// The current open instance; worker-thread callbacks check it for null before invoking on
		/// it, so clearing it stops late updates.
		/// </summary>
		public static DownloadContentForm me = null;
		
		public DownloadContentForm()
		{
			InitializeComponent();
			localize();
			
			// Replaces the localized download caption that localize just set; it stays until a
			// successful load calls localize again.
			buttonDonwload.Text = Globals.Language.GetEntry("ContentLibraryForm.NoInternetConnectionDetected");
		}
		
		/// <summary>
		/// Progress steps per pack: one at click time, then unzip, copy and completion in the
		/// download handler.
		/// </summary>
		const int steps = 4;
		
		public const string whitespace = " ";
		
		public System.Xml.XmlDocument xdoc = new XmlDocument();
		
		/// <summary>
		/// Count of downloads started but not yet finished; AddProgess treats zero as "all done".
		/// </summary>
		int i = 0;
		
		/// <summary>
		/// Static, so zip names keep counting up across instances of the form within one process.
		/// </summary>
		static int fileNumber = 0;
		
		/// <summary>
		/// Written on the UI thread at click time and read by download callbacks; each pack's share
		/// of 100 divided by steps.
		/// </summary>
		volatile int increment;
		
		string downloadedKeyPrefix = "smideo.downloaded.";
		
		string xmllocation = "http://downloads.example/downloads/smideocontent.xml";
		
		/// <summary>
		/// When true, packs whose URL is already marked as downloaded are still listed.
		/// </summary>
		public bool showEvenIfIalreadyDownloaded = false;
		
		volatile bool loadSuccessful = false;
		/// <summary>
		/// Static, so Shown must reset it to false for a form opened after an earlier one was
		/// closed.
		/// </summary>
		static bool stateClosed = false;
		
		/// <summary>
		/// Shared by all instances; additions are made under a lock and deduplicated by URL, so
		/// repeated fetches do not grow it.
		/// </summary>
		static volatile List<ContentDownload> contentDownloads = new List<ContentDownload>();
		
		private void localize()
		{
			// The index URL comes from the language entries, so the field's initial value is
			// replaced as soon as the constructor runs.
			xmllocation = Globals.Language.GetEntry("infoUrlForLocalizedContentInfos");
			
			
			this.Text = Globals.Language.GetEntry("ContentLibraryForm");
			this.buttonDonwload.Text = Globals.Language.GetEntry("ContentLibraryForm.Download");
			this.button1.Text = Globals.Language.GetEntry("ContentLibraryForm.Close");
			this.labelStatus.Text = Globals.Language.GetEntry("ready");
			this.labelDownloadExplanation.Text = Globals.Language.GetEntry("downloadContentFormDescription");
			
			// With no packs loaded yet the download button stays disabled.
			this.buttonDonwload.Enabled = this.listBoxPacks.Items.Count > 0;
		}
		
		void DownloadContentForm_Load(object sender, EventArgs e)
		{
			// Reading Handle forces the window handle to exist, which Invoke calls from worker
			// threads depend on.
			IntPtr handle = this.Handle;
			
			DownloadContentForm.me = this;
			

			// The fetch runs off the UI thread so a slow network does not block the form; the
			// timer repeats it until data arrives.
			ThreadPool.QueueUserWorkItem(delegate { loadInfo(); });

			
			if (this.timerCheckForXml == null)
			{
				this.timerCheckForXml = new System.Windows.Forms.Timer();
			}
			this.timerCheckForXml.Enabled = true;
			
			SplashScreen.CloseForm();
			
			timerCheckForXml.Start();
		}
		
		void loadInfo()
		{
			try
			{
				// Rebinds an earlier successful result on each later call; all exceptions here are
				// swallowed.
				if (loadSuccessful && !stateClosed)
				{
					this.timerCheckForXml.Enabled = false;
					//UI thread einlesen	
					this.Invoke((ThreadStart)delegate
					            {
					            	this.bindingSourceDownloads.DataSource = contentDownloads;
					            	listBoxPacks.DataSource = this.bindingSourceDownloads;
									listBoxPacks.DisplayMember = "Description";
									listBoxPacks.Refresh();
					            });
				}
			}
			catch (Exception)
			{
			}
			try
			{
				//in case we loose connection the call is still fast
				if (InternetTools.IsOnline() && InternetTools.IsReachable(xmllocation, 10000, true))
				{
					// The index is only downloaded when both checks pass; any exception ends in
					// the no-connection status shown on the UI thread.
					checkForOnlineContent(InternetTools.DownloadURL(xmllocation));
				}
				
			}
			catch (Exception e)
			{
				if (me != null)
				{
					me.Invoke((MethodInvoker)
					          delegate
					          {
					          	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.NoInternetConnectionDetected"));
					          });
				}
			}
		}
		
		
		
		private void checkForOnlineContent(string xmlstring)
		{
			XmlDocument xdoc = new XmlDocument();
			// A null resolver stops the parser from fetching external DTDs or entities referenced
			// by the downloaded XML.
			xdoc.XmlResolver = null;
			xdoc.LoadXml(xmlstring);


			XmlNodeList entries = xdoc.GetElementsByTagName("entry");
			
			foreach (XmlNode node in entries)
			{
				ContentDownload cd = new ContentDownload();
				string url = "";
				string desc = "";
				string size = "";
				
				// Reads the description, url and size children; if a child appears twice the last
				// one wins.
				foreach (XmlNode child in node.ChildNodes)
				{
					if (child.Name == "description")
					{
						desc = child.InnerText.Trim();
					}
					else if (child.Name == "url")
					{
						url = child.InnerText.Trim();
					}
					else if (child.Name == "size")
					{
						size = child.InnerText.Trim();
					}
				}
				
				cd.DownloadUrl = url;
				cd.Size = size;
				if (string.IsNullOrEmpty(cd.Size))
				{
					cd.Description = desc;
				} else {
					// Size is appended after two spaces, e.g. "Pack A" and "12 MB" give "Pack A
					// 12 MB".
					cd.Description = desc + "  " + cd.Size;
				}
				
				// A pack counts as downloaded when the settings hold true under the prefix plus
				// its exact URL.
				cd.AlreadyDownloaded = Helper.SmideoSettings.SettingsKeeper.GetValue(downloadedKeyPrefix + url, false);
				lock (contentDownloads)
				{
					if (cd.AlreadyDownloaded == false || showEvenIfIalreadyDownloaded == true)
					{
						bool alreadyInList = false;
						foreach (ContentDownload tempcd in contentDownloads)
						{
							if (tempcd.DownloadUrl == cd.DownloadUrl)
							{
								alreadyInList = true;
							}
						}
						if (!alreadyInList)
						{
							contentDownloads.Add(cd);
						}
					}
				}
			}
			//UI thread einlesen
			this.Invoke((ThreadStart)delegate
			            {
			            	this.bindingSourceDownloads.DataSource = contentDownloads;
			            	this.listBoxPacks.DataSource = bindingSourceDownloads;
							this.listBoxPacks.DisplayMember = "Description";
							this.listBoxPacks.Refresh();
							// Only a non-empty list counts as success; that stops the timer and
							// re-runs localize, which enables the download button.
							if (listBoxPacks.Items.Count > 0)
							{
								loadSuccessful = true;
								this.timerCheckForXml.Enabled = false;
								this.localize();
							}
			            });
		}

		
		void buttonDonwload_Click(object sender, EventArgs e)
		{
			labelStatus.Text = Globals.Language.GetEntry("ContentLibraryForm.Downloading");
			int selectednum = this.listBoxPacks.SelectedItems.Count;
			if (selectednum > 0)
			{
				// Integer division, e.g. 3 selected packs give 100 / 3 = 33, then 33 / 4 = 8 per
				// step.
				increment = 100 / selectednum / steps;
				
				List<string> alreadydownalodedlist = new List<string>();
				
				
				foreach (object itemobject in listBoxPacks.SelectedItems)
				{
					ContentDownload cd = (ContentDownload)itemobject;
					if (cd.AlreadyDownloaded)
					{
						alreadydownalodedlist.Add(cd.Description);
					}
				}
				
				// Ignore stands for "no prompt shown"; Cancel in the warning aborts every selected
				// download, OK proceeds with all of them.
				DialogResult result = System.Windows.Forms.DialogResult.Ignore;
				
				if (alreadydownalodedlist.Count > 0)
				{
					StringBuilder Mymsg = new StringBuilder();
					foreach (string desc in alreadydownalodedlist)
					{
						Mymsg.AppendLine(desc);
					}
					result = System.Windows.Forms.MessageBox.Show(Globals.Language.GetEntry("ContentLibraryForm.HaveAlreadyDownloadedTheFollowing") + ": \r\n \r\n " + Mymsg, Globals.Language.GetEntry("ContentLibraryForm.Warning"), MessageBoxButtons.OKCancel);
				}

				if (result == System.Windows.Forms.DialogResult.Ignore || result == System.Windows.Forms.DialogResult.OK)
				{
					progressBar.Value = 0;
					progressBar.Refresh();
					foreach (object itemobject in listBoxPacks.SelectedItems)
					{
						AddToProgessBar(increment);
						
						string urlToLoad = ((ContentDownload)itemobject).DownloadUrl;
						// Gives names such as ProjectsPath\content0.zip, content1.zip and so on,
						// one per selected pack.
						string dloadedfile = Smideo.Helpers.Globals.AppSettings.ProjectsPath + "\\content" + (fileNumber++) + ".zip";
						i++;
						
						// Returns as soon as the download is started, so all selected packs
						// download at the same time.
						taskDownloadAndUnpack(urlToLoad, dloadedfile);
					}					
				}
			}
		}
		
		
		void AddToProgessBar(int value)
		{
			// Clamps at the bar's Maximum instead of letting the value overflow.
			if ((progressBar.Value + value) < progressBar.Maximum)
			{
				progressBar.Value = progressBar.Value + value;
			}
			else {
				progressBar.Value = progressBar.Maximum;
			}
		}
		
		public delegate void CloseMeDelegate();
		
        public delegate void SetStatusText(string text);
        public delegate void AddProgessInt(int progess);

		
		public void SetStatus(string text)
		{
			if (!stateClosed)
			{
				this.labelStatus.Text = text;
			}
		}
		
		public void AddProgess(int progress)
		{
			if (!stateClosed)
			{
				try
				{
					lock(progressBar)
					{
						// Clamps at 100; an out-of-range value is also caught below and turned
						// into 100.
						if ((progressBar.Value + progress) >= 100)
						{
							progressBar.Value = 100;
						}
						else
						{
							
							progressBar.Value += progress;
						}
					}
				}
				catch (System.ArgumentOutOfRangeException)
				{
					progressBar.Value = 100;
				}
				
				// Reaching 97 covers rounding loss from the integer steps; the form is then closed
				// about one second later on the UI thread.
				if (progressBar.Value >= 97 || (i == 0))
				{
					progressBar.Value = 100;
					ThreadPool.QueueUserWorkItem(delegate { Thread.Sleep(1000); if (me != null) me.Invoke((MethodInvoker)SetMeToDone); });
				}
			}
			
            // Pumps pending window messages so the bar repaints during long handlers.
            System.Windows.Forms.Application.DoEvents();
		}
		
		private void SetMeToDone()
		{
			// The caption is set just before CloseMe closes the form.
			this.button1.Text = Globals.Language.GetEntry("Done");
			CloseMe();
			
		}
		
		
		public void CloseMe() 
        {
        try
        {
	            // Cleared first so pending callbacks that check me skip their Invoke; Close runs
	            // only while the form is not marked closed, and any exception is swallowed.
	            me = null;
	            
	            if (!stateClosed)
			        this.Close();
            }
            catch (System.Exception e)
            {
            	
            }
        }
		
		
		
		public void taskDownloadAndUnpack(string urlToLoad, string dloadedfile)
		{
			// A leftover zip with the same name is removed first; failure to delete is ignored and
			// the download overwrites it.
			if (System.IO.File.Exists(dloadedfile))
			{
				try
				{
					System.IO.File.Delete(dloadedfile);
				}
				catch (Exception e)
				{
				}
			}
			//überprüfen ob Ordner bereits existiert
			if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(dloadedfile)))
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dloadedfile));
			}
			
			FileDownloadAsyncWebClient wclient = null;
			try
			{
				wclient = new FileDownloadAsyncWebClient();
				
				// Stored on the client so the completion handler can recover the URL and zip path
				// from its sender.
				wclient.sourceUrl = urlToLoad;
				wclient.targetFilepath = dloadedfile;


				wclient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
				wclient.DownloadFileAsync(new Uri(urlToLoad), dloadedfile);
				
			}
			catch (Exception x)
			{
				System.Windows.Forms.MessageBox.Show("1 "+x.Message+" "+x.StackTrace);
				
                System.Windows.Forms.MessageBox.Show(Globals.Language.GetEntry("ContentLibraryForm.WebError") + " " + urlToLoad, Globals.Language.GetEntry("Error"));
				
				try
				{
					if(progressBar != null)
					{
						progressBar.Invoke((MethodInvoker)delegate
				             {
				             	// Advances by three steps, the ones the completion handler would
				             	// have added for this pack.
				             	AddProgess(3 * increment);
				             });
					}
				}
				catch(Exception)
				{
					
				}
				
			}
		}
		
		
		
		private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			


				// The sender is always the client created in taskDownloadAndUnpack, which carries
				// the URL and zip path.
				FileDownloadAsyncWebClient wclient = (FileDownloadAsyncWebClient)sender;
				string dloadedfile = wclient.targetFilepath;
				String currentUrl = wclient.sourceUrl;
				
				// A download counts as good only with no error and the zip present on disk.
				if (e.Error == null && System.IO.File.Exists(dloadedfile))
				{
					
					try{
						// Each status update runs directly on the UI thread or goes through Invoke
						// when called from another thread.
						if( (progressBar != null) && progressBar.InvokeRequired )
						{
							progressBar.Invoke((MethodInvoker)delegate
				                                {
				                                	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.Unzipping")+" "+dloadedfile);
							                        AddProgess(increment);
				                                });
						}
						else if (progressBar != null)
						{
						   	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.Unzipping")+" "+dloadedfile);
					        AddProgess(increment);
				        }
					}
					catch( Exception )
					{
						
					}
					
					// Unpacks into the projects folder; the zip is then deleted and a failed
					// delete is ignored.
					Smideo.Helpers.AppSettings.ExtractZipFile(dloadedfile, null, Smideo.Helpers.Globals.AppSettings.ProjectsPath);
					
					try
					{
						System.IO.File.Delete(dloadedfile);
					}
					catch (Exception ex)
					{
					}
				}
				else
				{
					
					try{
						
						if( (progressBar != null) && progressBar.InvokeRequired )
						{
							progressBar.Invoke((MethodInvoker)delegate
				                                {
						                            SetStatus(Globals.Language.GetEntry("ContentLibraryForm.ErrorDownloading")+" "+dloadedfile);
							                        AddProgess(increment);
				                                });
						}
						else if (progressBar != null)
						{
						   	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.ErrorDownloading")+" "+dloadedfile);
					        AddProgess(increment);
				        }
					}
					catch(Exception)
					{
						
					}
					System.IO.File.Delete(dloadedfile);
					// A failed download is not recorded as downloaded and does not decrement i.
					return;
				}
				
				
				try
					{
						// Ordner Content kopieren
						try{
							
							
							
							if( (progressBar != null) && progressBar.InvokeRequired )
							{
								progressBar.Invoke((MethodInvoker)delegate
					                                {
							                            SetStatus(Globals.Language.GetEntry("ContentLibraryForm.CopyingFiles")+" "+dloadedfile);
								                        AddProgess(increment);
					                                });
							}
							else if (progressBar != null)
							{
							   	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.CopyingFiles")+" "+dloadedfile);
						        AddProgess(increment);
					        }
						}
						catch(Exception)
						{
							
						}
						
						
						
						try
						{
							// Moves the unpacked content from the zip's folder into the library;
							// on failure the message is shown and the pack stays unrecorded.
							Smideo.Helpers.Globals.moveExistingContentLibraryToTargetFolders(System.IO.Path.GetDirectoryName(dloadedfile));
						}
						catch (Exception ex)
						{
							
							if( (progressBar != null) && progressBar.InvokeRequired )
							{
								progressBar.Invoke((MethodInvoker)delegate
					                             {
					                             	SetStatus(ex.Message+" "+dloadedfile);
					                             });
							}
							else if (progressBar != null)
							{
							   	SetStatus(ex.Message+" "+dloadedfile);
							}
							return;
						}
						
						
						// augedownloadet
						Smideo.Helper.SmideoSettings.SettingsKeeper.SetEntry(downloadedKeyPrefix + currentUrl, true);
						// The URL is recorded first so the next index fetch hides this pack, then
						// the pending count drops.
						i--;
						
						try
						{
							if( (progressBar != null) && progressBar.InvokeRequired )
							{
								progressBar.Invoke((MethodInvoker)delegate
					                                {
							                            SetStatus(Globals.Language.GetEntry("ContentLibraryForm.Completed")+": "+dloadedfile);
								                        AddProgess(increment);
					                                });
							}
							else if (progressBar != null)
							{
							   	SetStatus(Globals.Language.GetEntry("ContentLibraryForm.Completed")+": "+dloadedfile);
						        AddProgess(increment);
					        }
						}
						catch(Exception)
						{
							
						}
						
					}
					catch (Exception ex)
					{
						
						System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
						
						System.Windows.Forms.MessageBox.Show(Globals.Language.GetEntry("CouldntCopyToLibraryError") + ": " + ex.Message, Globals.Language.GetEntry("CouldntCopyToLibraryErrorHeader"));
						// A failure here still counts the pack as finished so progress can reach
						// completion.
						i--;
						
						try
						{
							if( (progressBar != null) && progressBar.InvokeRequired )
							{
								progressBar.Invoke((MethodInvoker)delegate
				                                {
					                       			AddProgess(increment);
				                                });
							}
							else if (progressBar != null)
							{
						        AddProgess(increment);
					        }
						}
						catch(Exception)
						{
							
						}
						
					}
		}
		
		/// <summary>
		/// disable download button if nothing is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void listBoxPacks_SelectedValueChanged(object sender, EventArgs e)
		{
			buttonDonwload.Enabled = listBoxPacks.SelectedItems.Count > 0;
		}

		
		void button1_Click(object sender, EventArgs e)
		{
			// CloseMe clears me before closing, so running downloads stop posting updates.
			CloseMe();
		}
		
		void timerCheckForXml_Tick(object sender, EventArgs e)
		{
			// Once a load has succeeded the timer stops; otherwise each tick queues another fetch
			// on the thread pool.
			if (loadSuccessful)
			{
				timerCheckForXml.Enabled = false;
				localize();
			}
			else
			{
				ThreadPool.QueueUserWorkItem(delegate { loadInfo(); });
			}
		}
		
		void DownloadContentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// SetStatus and AddProgess check this flag, so late callbacks leave the controls
			// alone.
			DownloadContentForm.stateClosed = true;
			DownloadContentForm.me = null;
			
			this.timerCheckForXml.Enabled = false;
		}
		
		void DownloadContentForm_Shown(object sender, EventArgs e)
		{
			// Re-arms the shared state that FormClosed of an earlier instance left behind, and
			// forces the handle as Load does.
			DownloadContentForm.stateClosed = false;
			IntPtr handle = this.Handle;
			DownloadContentForm.me = this;
			
			this.timerCheckForXml.Enabled = true;
		}
	}
}
