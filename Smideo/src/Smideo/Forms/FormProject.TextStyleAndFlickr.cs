/*
 * Edits the title and subtitle text styles of the selected content item, with an option to copy
 * them to every item in the play content panel. It also toggles audio for a selected video chunk
 * and starts an external Creative Commons image finder. After starting the finder, a
 * FileSystemWatcher on the Flickr pictures folder adds each changed file to the media library
 * tree. The watcher field is shared between the launch handler and the event handler, and each
 * launch replaces it.
 */
using Smideo.Content;
using Smideo.Helpers;
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Timers;
using System.Xml.Schema;
using System.Windows.Forms;
using GaldaDex.Controls;
using System.Diagnostics;
using Smideo.Properties;

namespace Smideo.Forms
{
    public partial class FormProject : System.Windows.Forms.Form
    {
        void buttonTitlePrefs_Click(object sender, EventArgs e)
        {
            // The selected item's Tag must hold a ContentFile. The copy loop reads CF after
            // ShowDialog returns, so it spreads whatever values the dialog left on it.
            ContentFile CF = (ContentFile)PlayContentPanel.SelectedItem.Tag;
            FormTextProperties propertiesDialog = new FormTextProperties(CF, false);
            propertiesDialog.StartPosition = this.StartPosition;
            propertiesDialog.ShowDialog(this);

            // Each control in the panel is cast to Button, and its Tag to ContentFile. The three
            // TextPosition fields are copied along with the title styling.
            if (propertiesDialog.UseValueForAll == true)
                foreach (Button Button in PlayContentPanel.Controls)
                {
                    ContentFile CurrentCF = (ContentFile)Button.Tag;
                    CurrentCF.TextPositionHor = CF.TextPositionHor;
                    CurrentCF.TextPositionStrong = CF.TextPositionStrong;
                    CurrentCF.TextPositionVert = CF.TextPositionVert;
                    CurrentCF.TitleColor = CF.TitleColor;
                    CurrentCF.TitleTextBold = CF.TitleTextBold;
                    CurrentCF.TitleTextFont = CF.TitleTextFont;
                    CurrentCF.TitleTextSize = CF.TitleTextSize;
                }   
        }

        void buttonSubtitlePrefs_Click(object sender, EventArgs e)
        {
            ContentFile CF = (ContentFile)PlayContentPanel.SelectedItem.Tag;
            // Passing true opens the dialog in subtitle mode. Apart from that, the flow matches
            // the title handler.
            FormTextProperties propertiesDialog = new FormTextProperties(CF, true);
            propertiesDialog.StartPosition = this.StartPosition;
            propertiesDialog.ShowDialog(this);

            if (propertiesDialog.UseValueForAll == true)
                foreach (Button Button in PlayContentPanel.Controls)
                {
                    ContentFile CurrentCF = (ContentFile)Button.Tag;
                    CurrentCF.TextPositionHor = CF.TextPositionHor;
                    CurrentCF.TextPositionStrong = CF.TextPositionStrong;
                    CurrentCF.TextPositionVert = CF.TextPositionVert;
                    // The shared TextPosition fields are copied here as well, so applying subtitle
                    // style to all items also overwrites their title placement.
                    CurrentCF.SubTitleColor = CF.SubTitleColor;
                    CurrentCF.SubTitleTextBold = CF.SubTitleTextBold;
                    CurrentCF.SubTitleTextFont = CF.SubTitleTextFont;
                    CurrentCF.SubTitleTextSize = CF.SubTitleTextSize;
                }   
        }
        
        void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // This assumes the selected item is a video chunk. The checkbox state becomes its
            // UseAudio flag.
            ContentVideoChunk ContentVideoChunk = (ContentVideoChunk)this.PlayContentPanel.SelectedItem.Tag;
            ContentVideoChunk.UseAudio = ((CheckBox)sender).Checked;
        }

        private void commandLinkFlickr_Click(object sender, EventArgs e)
        {
            // The folder must exist before the finder writes to it and before the watcher is
            // built, because FileSystemWatcher rejects a missing directory.
            if (!Directory.Exists(Globals.AppSettings.UserPicturesFlickrPath))
            {
                Directory.CreateDirectory(Globals.AppSettings.UserPicturesFlickrPath);
            }

            string finderPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\CCFinder\\";
            finderPath += "CreativeCommonsFinder.exe";
            // The path is wrapped in quotes so folders with spaces stay one argument. The language
            // comes from the current culture name.
            string arguments = "path=\"" + Globals.AppSettings.UserPicturesFlickrPath + "\" sub=true change=false appname=Smideo lang=" + Globals.Language.LanguageCultureName;

            Console.WriteLine(finderPath + arguments);

            Process.Start(finderPath, arguments);

            // Any earlier watcher is disposed first, so repeated clicks never leave several
            // watchers adding the same files. After this step, the null check below always passes.
            if (watcher != null)
            {
                watcher.Dispose();
                watcher = null;
            }

            if (watcher == null)
            {
                // Backslashes are mapped to the platform separator. Only Changed events in the top
                // folder are watched, not subfolders.
                watcher = new System.IO.FileSystemWatcher(Globals.AppSettings.UserPicturesFlickrPath.Replace('\\', Path.DirectorySeparatorChar));
                watcher.IncludeSubdirectories = false;
                watcher.Changed += new FileSystemEventHandler(watcher_Changed);

                watcher.EnableRaisingEvents = true;
            }
        }

        void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher raises events on a worker thread, so the tree update is marshalled
            // to the UI thread. One file write can raise several Changed events, so this call may
            // repeat for the same path.
            if (this.tvContentLibrary.InvokeRequired)
            {
                this.tvContentLibrary.Invoke(
                    new MethodInvoker(delegate()
                    {
                        AddNodeToMediaTreeManually("flickrnodekey", Globals.AppSettings.NameDownloadedImages, e.FullPath, Globals.AppSettings.UserPicturesFlickrPath);

                    }));
            }
            else
            {
                AddNodeToMediaTreeManually("flickrnodekey", Globals.AppSettings.NameDownloadedImages, e.FullPath, Globals.AppSettings.UserPicturesFlickrPath);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void cmbTargetResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, never from a
            // finalizer. The base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
