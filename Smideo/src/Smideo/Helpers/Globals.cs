using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using System.Linq.Expressions;

using AbCommons;
using Smideo.Forms;
using Smideo.Helper;
using AbCommons.Enums;

namespace Smideo.Helpers
{
    /// <summary>
    /// Class for keeping static information
    /// </summary>
    sealed class Globals
    {
        /// <summary>
        /// Begins with a backslash so it can be appended directly to a folder path.
        /// </summary>
        public const string ProvidedLibrary = "\\Provided Library";

        /// <summary>
        /// Chunk number is used for the audio storyboard
        /// </summary>
        public const int DefaultChunkNumber = 4;

        public static List<string> RecentlyUsedFonts = new List<string>();

        /// <summary>
        /// Minimum lenght of a chunk in audio storyboard
        /// </summary>
        public const int MinChunkSize = 5;
        /// <summary>
        /// default chunk size for Audio storyboard
        /// </summary>
        public const int DefaultChunkSize = 10;

        private static AppSettings m_AppSettings;

        public static TimeSpan DaysToGo;

        public static string Affiliate;

        internal static AppSettings AppSettings
        {
            get
            {
                return m_AppSettings;
            }
            set
            {
                // Write-once: it can be set only while null, and any later assignment throws
                // NotSupportedException.
                if (m_AppSettings != null) throw new NotSupportedException();
                m_AppSettings = value;
            }
        }

        internal static DravaDex.Objects.ProjectContentStorage.ContentRegistry ContentRegistry { get; set; }

        /// <summary>
        /// A failed update download is ignored and the checks run on whatever info was obtained.
        /// The prompt is marshalled onto parent's UI thread when called from a worker thread.
        /// </summary>
        public static void RunUpdateComponent(Form parent)
        {
            var fac = C.L;
            var appName = Smideo.Helper.SmideoSettings.ProjectSettings.AppName;
            float currentBuild = C.Version;
            var mupdateCheck = new AbUpdater.ManualUpdateCheck(appName, currentBuild, License, fac, Smideo.Helper.SmideoSettings.SettingsKeeper);

            try
            {
                mupdateCheck.DownloadUpdateInfo();
            }
            catch (Exception)
            {
            }
            if (mupdateCheck.HasMajorUpdate() || mupdateCheck.HasSettingsUpdate())
            {
                if (parent.InvokeRequired)
                {
                    parent.Invoke(new System.Threading.ThreadStart(() => { doUpdate(mupdateCheck, fac); }));
                }
                else
                {
                    doUpdate(mupdateCheck, fac);
                }
            }
        }
        private static void doUpdate(AbUpdater.ManualUpdateCheck mupdateCheck, AbFlexTrans.LanguageInfo fac)
        {
            var dialogResult = MessageBox.Show(Language.GetEntry("downloadUpdate"), Language.GetEntry("updateAvailable"), MessageBoxButtons.YesNo);

            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                var frm = new AbUpdater.GUI.GuiBasedUpdateCheck(mupdateCheck, fac)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// stores the user-defined language (e.g. Spanish)
        /// </summary>
        public static AbFlexTrans.LanguageInfo Language { get; set; }

        /// <summary>
        /// stores the license currently loaded
        /// </summary>
        public static LicenseTypeEnum License { get; set; }

        /// <summary>
        /// Returns the Smideo version + build
        /// </summary>
        public static string Version
        {
            get
            {
                string strVer = string.Empty;
                // Replacing "," makes a comma-decimal culture print 3,5 as "3.5". The three build
                // values follow the version directly, with no separator before the first one.
                strVer = "Smideo " + Smideo.Helper.SmideoSettings.ProjectSettings.Year + " Build ";
                strVer += C.Version.ToString().Replace(",", ".");
                strVer += string.Format("{0} {1} {2}", Smideo.Properties.Settings.Default.HudsonBuildID, Smideo.Properties.Settings.Default.HudsonBuildNumber, Smideo.Properties.Settings.Default.HudsonSVNRevision);
                return strVer;
            }
        }

        /// <summary>
        /// Moves folders from one place to another - merging them in
        /// </summary>
        /// <param name="sourceFolder">Source Folder</param>
        /// <param name="destFolder">Destination</param>
        public static void MoveFolder(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(destFolder);
            }

            // Get Files & Copy
            string[] files = Directory.GetFiles(sourceFolder);

            foreach (string file in files)
            {
                if (file.Contains(".svn")) { continue; }

                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                // Copy with overwrite followed by delete, because File.Move fails when the target
                // file already exists.
                File.Copy(file, dest, true);
                File.Delete(file);
            }

            string[] folders = Directory.GetDirectories(sourceFolder);

            foreach (string folder in folders)
            {
                if (folder.Contains(".svn")) { continue; }

                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                MoveFolder(folder, dest);
                // Removes the processed subfolder, including any skipped .svn content inside it.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// physically moves the files of the content library of the program to the user defined folders
        /// 3 folders supported as of now -> libraries containing all audio,
        /// all video and all picture files
        /// </summary>
        public static void moveExistingContentLibraryToTargetFolders()
        {
            moveExistingContentLibraryToTargetFolders(Application.StartupPath);
        }

        /// <summary>
        /// Moves Audio, Video and Pictures from libPath\Content Library into the user library
        /// paths, so AppSettings must already be set. Content Library is created if absent, and the
        /// emptied old folders remain.
        /// </summary>
        public static void moveExistingContentLibraryToTargetFolders(string libPath)
        {
            libPath += "\\Content Library";
            if (!Directory.Exists(libPath))
            {
                Directory.CreateDirectory(libPath);
            }

            string oldaudioLib = libPath + "\\Audio";
            if (Directory.Exists(oldaudioLib))
            {
                if (!Directory.Exists(Globals.AppSettings.UserAudioLibraryPath))
                {
                    Directory.CreateDirectory(Globals.AppSettings.UserAudioLibraryPath);
                }
                // Path.Combine inside MoveFolder accepts the target with or without the trailing
                // separator.
                MoveFolder(oldaudioLib, Globals.AppSettings.UserAudioLibraryPath + @"\");
            }

            string oldVideoLib = libPath + "\\Video";
            if (Directory.Exists(oldVideoLib))
            {
                if (!Directory.Exists(Globals.AppSettings.UserVideoLibraryPath))
                {
                    Directory.CreateDirectory(Globals.AppSettings.UserVideoLibraryPath);
                }

                MoveFolder(oldVideoLib, Globals.AppSettings.UserVideoLibraryPath);
            }

            string oldPictureLib = libPath + "\\Pictures";
            if (Directory.Exists(oldPictureLib))
            {
                if (!Directory.Exists(Globals.AppSettings.UserPicturesLibraryPath))
                {
                    Directory.CreateDirectory(Globals.AppSettings.UserPicturesLibraryPath);
                }

                MoveFolder(oldPictureLib, Globals.AppSettings.UserPicturesLibraryPath);
            }
        }
        /// <summary>
        /// Gets the first HTML tag (given by the string tagname) given an html string
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string GetFirstTagFromHTML(string tagName, string html, bool getOnlyContentOfTag = false, bool getOnlyStartTag = false)
        {
            //<%tagname
            int iPos1 = html.IndexOf("<" + tagName);

            //find the next > after the <
            int iPos2 = html.IndexOf('>', iPos1);

            Console.WriteLine(html.Substring(iPos1, iPos2 - iPos1));

            // For "<img src=x>" at index 0, iPos2 is 10 and the length is 11.
            int nTagLenght = iPos2 - iPos1 + 1; //this is the lenght of a tag corresponding <, >, tag name and tag name's lenght

            //i am getting only the start tag and all it's attributes
            if (getOnlyStartTag)
            {
                if (getOnlyContentOfTag)
                {
                    // Skips "<" and the tag name, leaving the attributes: "<img src=x>" gives "
                    // src=x".
                    int nStart = iPos1 + 1 + tagName.Length;
                    return html.Substring(nStart, iPos2 - nStart); 
                }
                return html.Substring(iPos1, iPos2 - iPos1);
            }

            //check for single tag <tag />
            int iPosEndSingleTag = html.IndexOf("/>", iPos1);

            if (iPosEndSingleTag == iPos2 - 1)
            {
                if (getOnlyContentOfTag)
                {
                    int nStart = iPos1 + 1 + tagName.Length;
                    return html.Substring(nStart, iPosEndSingleTag - nStart);
                }
                return html.Substring(iPos1, nTagLenght);
            }

            int iPos3 = html.IndexOf("</" + tagName + ">", nTagLenght - 1);

            int iPos4 = html.IndexOf(">", iPos3) + 1;

            Console.WriteLine(html.Substring(iPos3, iPos4 - iPos3));

            //getting only the content of the tag without the tag name
            if (getOnlyContentOfTag)
            {
                int nStart = iPos1 + 1 + tagName.Length;
                return html.Substring(nStart, iPos3 - nStart);
            }

            return html.Substring(iPos1, iPos4 - iPos1);
        }
        /// <summary>
        /// gets the value of the given attribute from the content of an html tag
        /// </summary>
        /// <param name="attributeName"></param>
        /// <param name="imgTagContent"></param>
        /// <returns></returns>
        public static string GetAttributeFromTagContent(string attributeName, string imgTagContent)
        {
            int nPosSrc = imgTagContent.IndexOf(attributeName + "=");

            int nAdvanceChars = attributeName.Length + 1;

            //not found
            if (nPosSrc < 0)
            {
                nPosSrc = imgTagContent.IndexOf(attributeName + " =");

                nAdvanceChars = attributeName.Length+2;
            }


            if (nPosSrc < 0)
            {
                return string.Empty;
            }

            int nSrcStart = nPosSrc + nAdvanceChars;

            nPosSrc = nSrcStart;

            string chQuote = imgTagContent.Substring(nPosSrc, 1);

            int nSrcEnd = imgTagContent.IndexOf(chQuote, nSrcStart + 1);

            return imgTagContent.Substring(nSrcStart + 1, nSrcEnd - (nSrcStart + 1));
        }

        /// <summary>
        /// Packs the colour as 0x00BBGGRR, with red in the low byte and alpha dropped. R=255,
        /// G=128, B=0 gives 0x80FF, returned as "33023".
        /// </summary>
        public static string ColorToVG(System.Drawing.Color color)
        {
            return (((int)color.B << 16) | ((int)color.G << 8) | color.R).ToString();
        }

        /// <summary>
        /// Inverse of ColorToVG. Bits above 0xFFFFFF are ignored and alpha comes back as 255, so
        /// 33023 gives R=255, G=128, B=0.
        /// </summary>
        public static System.Drawing.Color GetColorFromVG(int color)
        {
            return System.Drawing.Color.FromArgb((color & 0xff), (color & 0x0000ff00) >> 8, (color & 0x00ff0000) >> 16);
        }
    }
}
