/*
 * Holds the application's folder paths and media category names, with defaults built from the
 * user's Music, Pictures, Videos and Documents folders, and stores them through the shared
 * SettingsKeeper. The constructor sets the defaults. Load reads the projects and video folders.
 * LoadAdditionalInfo reads the per-media folders and the category names into Globals.AppSettings,
 * replaces the content registry and creates any missing folder. Save writes the paths back.
 * VideoPath and UserVideoSmideoPath share the key key_smideo_video_folder. ExtractZipFile is a
 * separate static helper for unpacking archives.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Smideo.Helper;

namespace Smideo.Helpers
{
    class AppSettings
    {
		public string UserVideoSmideoPath { get; set; }
		public string UserVideoLibraryPath { get; set; }
		public string UserVideoScreencastsSmideoPath { get; set; }
		public string UserVideoYoutubePath { get; set; }
		public string UserPicturesSmideoPath { get; set; }
		public string UserPicturesLibraryPath { get; set; }
		public string UserPicturesScreenshotsSmideoPath { get; set; }
		/// <summary>
		/// Rebuilt on every read and never stored; with a null library path the concatenation
		/// yields just \DownloadedImages.
		/// </summary>
		public string UserPicturesFlickrPath
		{
			get { return UserPicturesLibraryPath + @"\DownloadedImages"; }
		}
        public string UserAudioSmideoPath { get; set; }
        public string UserAudioLibraryPath { get; set; }
        public string UserAudioRecordingSmideoPath { get; set; }

        private string m_strProjectsPath;
        private string m_strVideoPath;
		private bool m_bShowProjectWizardStartPage;

        public string ProjectsPath
        {
            get
            {
                return m_strProjectsPath;
            }
            set
            {
                m_strProjectsPath = value;
            }
        }

        public string VideoPath
        {
            get
            {
                return m_strVideoPath;
            }
            set
            {
                m_strVideoPath = value;
            }
        }

		public bool ShowProjectWizardStartPage
		{
			get
			{
				return m_bShowProjectWizardStartPage;
			}
			set
			{
				m_bShowProjectWizardStartPage = value;
			}
		}

		public string YouTubeCategory { get; set; }
		public string ScreencastCategory { get; set; }
		public string AudioRecordingCategory { get; set; }

		/// <summary>
		/// Fallback category names used by LoadAdditionalInfo when no key_YouTube, key_Screencast
		/// or key_Recording entry exists; SaveAdditionalInfo does not write categories back.
		/// </summary>
		public string DefaultYouTubeCategory = "Youtube";
		public string DefaultScreencastCategory = "Screencast";
		public string DefaultAudioRecordingCategory = "AudioRecording";

		public string NameDownloadedImages = "DownloadedImages";


        /// <summary>
        /// Defaults only, since Load and LoadAdditionalInfo later replace them with stored values.
        /// The recording, screenshot, Youtube and Screencasts paths are built from their base
        /// folders here, so changing a base path changes its subfolder default too.
        /// </summary>
        public AppSettings()
		{
            m_strProjectsPath = "";
            m_strVideoPath = "";
			m_bShowProjectWizardStartPage = false;
            
			UserAudioSmideoPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + @"\Smideo";
			UserAudioRecordingSmideoPath = UserAudioSmideoPath + @"\Recording";
			
			UserPicturesSmideoPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\Smideo";
			UserPicturesScreenshotsSmideoPath = UserPicturesSmideoPath + @"\Screenshots";
			
			// A lookup result starting with a backslash, such as a UNC path, is replaced by a
			// Videos folder under Documents. The Youtube and Screencasts paths are then built from
			// whichever path was kept.
			UserVideoSmideoPath = Folders.getFolderPath(Folders.CSIDL.MYVIDEO) + @"\Smideo";
			// this should only be the case if an external storage drive is not available - should perhaps generate an error
			if (UserVideoSmideoPath.StartsWith(@"\"))
				UserVideoSmideoPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
				                      @"\Smideo\Videos";
			UserVideoYoutubePath = UserVideoSmideoPath + @"\Youtube";
			UserVideoScreencastsSmideoPath = UserVideoSmideoPath + @"\Screencasts";

        }

        public void Load()
        {
#pragma warning disable 0618
			var sk = SmideoSettings.SettingsKeeper;

            m_strProjectsPath = sk.GetValue("key_project_path", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Smideo");
			sk.SetEntry("key_project_path", m_strProjectsPath);
			if (!Directory.Exists(m_strProjectsPath))
				Directory.CreateDirectory(m_strProjectsPath);

			// The backslash test runs after the stored value is read, so a stored path starting
			// with a backslash is also replaced before it is written back.
			m_strVideoPath = sk.GetValue("key_smideo_video_folder", Folders.getFolderPath(Folders.CSIDL.MYVIDEO) + "\\Smideo");
			// this should only be the case if an external storage drive is not available
			if (m_strVideoPath.StartsWith(@"\"))
				m_strVideoPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Smideo\Videos";
			sk.SetEntry("key_smideo_video_folder", m_strVideoPath);
			if (!Directory.Exists(m_strVideoPath))
				Directory.CreateDirectory(m_strVideoPath);

#pragma warning restore 0618
        }

		public void Save()
		{
			SaveAdditionalInfo();
		}

		/// <summary>
		/// Each value is read from its key, with the current global value as fallback, and assigned
		/// to Globals.AppSettings. The three library paths instead default to a Provided Library
		/// folder under this instance's base folders.
		/// </summary>
		public void LoadAdditionalInfo()
		{
#pragma warning disable 0618

			var sk = SmideoSettings.SettingsKeeper;
			Globals.AppSettings.UserVideoSmideoPath = sk.GetValue("key_smideo_video_folder", Globals.AppSettings.UserVideoSmideoPath);
			Globals.AppSettings.UserVideoLibraryPath = sk.GetValue("key_smideo_video_library_path", UserVideoSmideoPath + @"\Provided Library");
			Globals.AppSettings.UserVideoYoutubePath = sk.GetValue("key_smideo_youtube_folder", Globals.AppSettings.UserVideoYoutubePath);
			Globals.AppSettings.UserVideoScreencastsSmideoPath = sk.GetValue("key_smideo_screencasts_folder", Globals.AppSettings.UserVideoScreencastsSmideoPath);

			Globals.AppSettings.UserPicturesSmideoPath = sk.GetValue("key_smideo_picture_folder", Globals.AppSettings.UserPicturesSmideoPath);
            Globals.AppSettings.UserPicturesLibraryPath = sk.GetValue("key_smideo_pictures_library_path", UserPicturesSmideoPath + @"\Provided Library");
			Globals.AppSettings.UserPicturesScreenshotsSmideoPath = sk.GetValue("key_smideo_screenshot_folder", Globals.AppSettings.UserPicturesScreenshotsSmideoPath);

			Globals.AppSettings.UserAudioSmideoPath = sk.GetValue("key_smideo_audio_folder", Globals.AppSettings.UserAudioSmideoPath);
            Globals.AppSettings.UserAudioLibraryPath = sk.GetValue("key_smideo_audio_library_path", UserAudioSmideoPath + @"\Provided Library");
			Globals.AppSettings.UserAudioRecordingSmideoPath = sk.GetValue("key_smideo_recording_folder", Globals.AppSettings.UserAudioRecordingSmideoPath);

			Globals.AppSettings.YouTubeCategory = sk.GetValue("key_YouTube", Globals.AppSettings.DefaultYouTubeCategory);
			Globals.AppSettings.ScreencastCategory = sk.GetValue("key_Screencast", Globals.AppSettings.DefaultScreencastCategory);
			Globals.AppSettings.AudioRecordingCategory = sk.GetValue("key_Recording", Globals.AppSettings.DefaultAudioRecordingCategory);

			// A new registry replaces the old one on each call, so earlier registrations are not
			// kept; it is created after the category names are loaded.
			Globals.ContentRegistry = new DravaDex.Objects.ProjectContentStorage.ContentRegistry();

            // Folders are created only after every value is read, so stored paths take effect.
            // Directory.CreateDirectory also builds missing parent folders, so a deep stored path
            // is created in one call.
            if (!Directory.Exists(Globals.AppSettings.UserAudioSmideoPath))
                Directory.CreateDirectory(Globals.AppSettings.UserAudioSmideoPath);
            if (!Directory.Exists(Globals.AppSettings.UserAudioLibraryPath))
                Directory.CreateDirectory(Globals.AppSettings.UserAudioLibraryPath);
			if (!Directory.Exists(Globals.AppSettings.UserAudioRecordingSmideoPath))
				Directory.CreateDirectory(Globals.AppSettings.UserAudioRecordingSmideoPath);
			
			if (!Directory.Exists(Globals.AppSettings.UserPicturesSmideoPath))
				Directory.CreateDirectory(Globals.AppSettings.UserPicturesSmideoPath);
			if (!Directory.Exists(Globals.AppSettings.UserPicturesLibraryPath))
				Directory.CreateDirectory(Globals.AppSettings.UserPicturesLibraryPath);
			if (!Directory.Exists(Globals.AppSettings.UserPicturesScreenshotsSmideoPath))
				Directory.CreateDirectory(Globals.AppSettings.UserPicturesScreenshotsSmideoPath);
			
			if (!Directory.Exists(Globals.AppSettings.UserVideoSmideoPath))
				Directory.CreateDirectory(Globals.AppSettings.UserVideoSmideoPath);
            if (!Directory.Exists(Globals.AppSettings.UserVideoLibraryPath))
                Directory.CreateDirectory(Globals.AppSettings.UserVideoLibraryPath);
			if (!Directory.Exists(Globals.AppSettings.UserVideoScreencastsSmideoPath))
				Directory.CreateDirectory(Globals.AppSettings.UserVideoScreencastsSmideoPath);
			if (!Directory.Exists(Globals.AppSettings.UserVideoYoutubePath))
				Directory.CreateDirectory(Globals.AppSettings.UserVideoYoutubePath);

#pragma warning restore 0618
		}

		/// <summary>
		/// Writes every path setting from Globals.AppSettings; UserVideoSmideoPath has no write of
		/// its own because VideoPath is written to their shared key.
		/// </summary>
		public void SaveAdditionalInfo()
		{
            SmideoSettings.SettingsKeeper.SetEntry("key_project_path", Globals.AppSettings.ProjectsPath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_video_folder", Globals.AppSettings.VideoPath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_youtube_folder", Globals.AppSettings.UserVideoYoutubePath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_screencasts_folder", Globals.AppSettings.UserVideoScreencastsSmideoPath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_video_library_path", Globals.AppSettings.UserVideoLibraryPath);
			
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_picture_folder", Globals.AppSettings.UserPicturesSmideoPath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_screenshot_folder", Globals.AppSettings.UserPicturesScreenshotsSmideoPath);
            SmideoSettings.SettingsKeeper.SetEntry("key_smideo_pictures_library_path", Globals.AppSettings.UserPicturesLibraryPath);
			
            SmideoSettings.SettingsKeeper.SetEntry("key_smideo_audio_folder", Globals.AppSettings.UserAudioSmideoPath);
			SmideoSettings.SettingsKeeper.SetEntry("key_smideo_recording_folder", Globals.AppSettings.UserAudioRecordingSmideoPath);
            SmideoSettings.SettingsKeeper.SetEntry("key_smideo_audio_library_path", Globals.AppSettings.UserAudioLibraryPath);
		}

        /// <summary>
        /// Extracts only file entries, into outFolder or the current directory when outFolder is
        /// null or empty; folders come from each file entry's path, and File.Create overwrites
        /// existing files.
        /// </summary>
        public static void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
		{
			ZipFile zf = null;
			try
			{
				FileStream fs = File.OpenRead(archiveFilenameIn);
				zf = new ZipFile(fs);
				if (!String.IsNullOrEmpty(password))
				{
					zf.Password = password;
				}
				string baseFolder = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? "." : outFolder);
				// The trailing separator stops the prefix test from accepting a sibling folder:
				// with base C:\out\, entry ..\out2\a.txt resolves to C:\out2\a.txt and is skipped,
				// as is ..\a.txt.
				if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
					baseFolder += Path.DirectorySeparatorChar;
				foreach (ZipEntry zipEntry in zf)
				{
					if (!zipEntry.IsFile)
					{
						continue;			// Ignore directories
					}
					String entryFileName = zipEntry.Name;

					// A null outFolder combines as an empty string, so the path resolves against
					// the current directory, the same folder the "." base uses.
					String fullZipToPath = Path.GetFullPath(Path.Combine(outFolder ?? "", entryFileName));
					if (!fullZipToPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
					{
						continue;			// Ignore entries that resolve outside the output folder
					}

					// A new 4096-byte buffer is made for each entry, and StreamUtils.Copy moves
					// the data through it in chunks.
					byte[] buffer = new byte[4096];
					Stream zipStream = zf.GetInputStream(zipEntry);

					string directoryName = Path.GetDirectoryName(fullZipToPath);
					if (directoryName.Length > 0)
						Directory.CreateDirectory(directoryName);

					// Unzip file in buffered chunks.
					// The "using" will close the stream even if an exception occurs.
					using (FileStream streamWriter = File.Create(fullZipToPath))
					{
						StreamUtils.Copy(zipStream, streamWriter, buffer);
					}
				}
			}
			finally
			{
				// If File.OpenRead throws, zf is still null and there is nothing to close.
				if (zf != null)
				{
					zf.IsStreamOwner = true; // Makes close also shut the underlying stream
					zf.Close(); // Ensure we release resources
				}
			}
		}

	}
}
