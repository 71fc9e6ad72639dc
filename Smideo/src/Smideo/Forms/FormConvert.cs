/*
 * A click on Convert chooses the target path, adds a number when the file already exists, builds
 * an MP3 or AVI converter and starts it. The converter's two events arrive on its own thread and
 * are passed to the UI thread with BeginInvoke. m_dblDuration carries the input length from an
 * earlier output line to the later progress lines. m_bConverting is true from the start until
 * completion and keeps the dialog from closing. The caller sets the public fields before
 * ShowDialog and reads convertedfilepath and successful afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Dialog that converts a video the program cannot take into AVI, or an audio file into MP3.
    /// The caller sets tobeconvertedfilepath and, optionally, the target: a video goes to
    /// convertingToFilePathWihtoutExtension + ".avi"; an audio file preset in convertedfilepath
    /// goes there as .mp3. Without a target the result goes into the chosen category folder of
    /// the video or audio library. The dialog closes with OK once the result exists; then
    /// convertedfilepath holds it and successful is true.
    /// </summary>
    public class FormConvert : Form
    {
        public string tobeconvertedfilepath;
        public string convertingToFilePathWihtoutExtension;
        public string convertedfilepath;
        public bool successful;

        private MediaType m_mediaType;
        private Converter m_converter;
        /// <summary>
        /// Set just before ConvertAsync and cleared on the UI thread when completion is handled, or
        /// in the catch when starting fails.
        /// </summary>
        private bool m_bConverting;
        /// <summary>
        /// Zero until a "Duration:" line has been parsed; until then the progress bar does not
        /// move.
        /// </summary>
        private double m_dblDuration;

        private System.Windows.Forms.Label lbFile;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The category the result belongs to, as chosen in the dialog.
        /// </summary>
        public string ChosenCategory { get; private set; }

        /// <summary>
        /// True when the result was written into the video or audio library folder.
        /// </summary>
        public bool InProvidedLibrary { get; private set; }

        public FormConvert(MediaType mediaType)
        {
            m_mediaType = mediaType;
            InitializeComponent();
            try
            {
                // The box offers the category folders that already exist in the library for this
                // media type.
                foreach (string folder in Directory.GetDirectories(LibraryPath))
                {
                    cmbCategory.Items.Add(Path.GetFileName(folder));
                }
            }
            catch (Exception)
            {
                // A library folder that does not exist yet has no categories.
            }
            // "converted" is both the shown and the stored category until Convert is pressed.
            cmbCategory.Text = "converted";
            ChosenCategory = "converted";
        }

        private string LibraryPath
        {
            // Every media type other than Audio uses the video library.
            get { return m_mediaType == MediaType.Audio ? Globals.AppSettings.UserAudioLibraryPath : Globals.AppSettings.UserVideoLibraryPath; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbFile.Text = Globals.Language.GetEntry("FormConvert.File") + " " + tobeconvertedfilepath;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // The source is checked on each click, so a missing file never starts ffmpeg.
            if (string.IsNullOrEmpty(tobeconvertedfilepath) || !File.Exists(tobeconvertedfilepath))
            {
                MessageBox.Show(Globals.Language.GetEntry("YouNeedToChooseAFileToConvert"), Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ChosenCategory = cmbCategory.Text.Trim();
            // Empty or whitespace-only text falls back to "converted".
            if (ChosenCategory == "")
            {
                ChosenCategory = "converted";
            }

            try
            {
                // The target without its extension; the converter appends ".avi" or ".mp3".
                string target;
                // Order of precedence: the explicit path without extension, then convertedfilepath
                // without its extension, and only then the library folder.
                if (!string.IsNullOrEmpty(convertingToFilePathWihtoutExtension))
                {
                    target = convertingToFilePathWihtoutExtension;
                }
                else if (!string.IsNullOrEmpty(convertedfilepath))
                {
                    // For "D:\out\song.wav", the extension ".wav" has length 4, so the target
                    // becomes "D:\out\song".
                    target = convertedfilepath.Substring(0, convertedfilepath.Length - Path.GetExtension(convertedfilepath).Length);
                }
                else
                {
                    string folder = LibraryPath + "\\" + ChosenCategory;
                    Directory.CreateDirectory(folder);
                    target = folder + "\\" + Path.GetFileNameWithoutExtension(tobeconvertedfilepath);
                    if (m_mediaType == MediaType.Audio)
                    {
                        // An audio result in the library gets ".converted" added, so "song" is
                        // checked below as "song.converted.mp3".
                        target += ".converted";
                    }
                    // This is the only place that sets InProvidedLibrary, so it is true only when
                    // the library branch chose the target.
                    InProvidedLibrary = true;
                }

                // An existing file (or the source itself) is never overwritten: a number is added.
                string extension = m_mediaType == MediaType.Audio ? ".mp3" : ".avi";
                string baseTarget = target;
                // If "clip.avi" exists, "clip (2)" is tried, then "clip (3)", until no such file
                // exists. A zero-length file left by a failed run also counts, so a retry gets the
                // next number.
                for (int i = 2; File.Exists(target + extension); i++)
                {
                    target = baseTarget + " (" + i + ")";
                }

                if (m_mediaType == MediaType.Audio)
                {
                    m_converter = new Mp3Converter(tobeconvertedfilepath, target, Mp3Converter.Mp3Quality.Low);
                }
                else
                {
                    m_converter = new VideoConverter(tobeconvertedfilepath, target, Converter.ConversionType.AVI);
                }
                // The handlers are attached before ffmpeg starts, so no line or completion is
                // missed.
                m_converter.Output += new Converter.OutputEventHandler(converter_Output);
                m_converter.Completed += new EventHandler(converter_Completed);

                txtOutput.Clear();
                pbProgress.Value = 0;
                m_dblDuration = 0;
                // Controls are disabled and the flag is set before the start; if ConvertAsync
                // throws, the catch undoes all three.
                btnConvert.Enabled = false;
                cmbCategory.Enabled = false;
                m_bConverting = true;
                m_converter.ConvertAsync();
            }
            catch (Exception ex)
            {
                // This catch also covers folder creation and the case where ffmpeg cannot be
                // started.
                m_bConverting = false;
                btnConvert.Enabled = true;
                cmbCategory.Enabled = true;
                MessageBox.Show(Globals.Language.GetEntry("ConversionDidntWork") + " " + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the converter's thread: shows the line and moves the progress bar by the
        /// "time=" position against the input's "Duration:".
        /// </summary>
        private void converter_Output(Converter converter, string text)
        {
            // Controls may only be touched on the UI thread. BeginInvoke does not wait for the UI,
            // so the thread reading ffmpeg's output keeps reading.
            BeginInvoke((MethodInvoker)delegate
                {
                    txtOutput.AppendText(text + Environment.NewLine);
                    Match duration = Regex.Match(text, @"Duration: (\d+):(\d+):(\d+(\.\d+)?)");
                    // Only the first Duration line is used; later ones do not replace it.
                    if (duration.Success && m_dblDuration == 0)
                    {
                        m_dblDuration = ToSeconds(duration);
                    }
                    Match time = Regex.Match(text, @"time=(\d+):(\d+):(\d+(\.\d+)?)");
                    if (time.Success && m_dblDuration > 0)
                    {
                        // With a duration of 00:02:00.00 (120 s), time=00:00:30.00 gives 30 × 1000
                        // / 120 = 250 out of 1000. Math.Min keeps the value at or below the
                        // maximum.
                        pbProgress.Value = (int)Math.Min(pbProgress.Maximum, ToSeconds(time) * pbProgress.Maximum / m_dblDuration);
                    }
                });
        }

        private static double ToSeconds(Match m)
        {
            // "01:02:03.5" gives 3600 + 120 + 3.5 = 3723.5 seconds. The invariant culture makes
            // "." parse as the decimal point in any locale.
            return int.Parse(m.Groups[1].Value) * 3600 + int.Parse(m.Groups[2].Value) * 60 + double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs on the converter's thread when ffmpeg has ended: a non-empty result closes the
        /// dialog with OK.
        /// </summary>
        private void converter_Completed(object sender, EventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate
                {
                    m_bConverting = false;
                    // Success is judged only by a non-empty output file; ffmpeg's exit code is not
                    // read.
                    FileInfo result = new FileInfo(m_converter.OutFileName);
                    if (result.Exists && result.Length > 0)
                    {
                        convertedfilepath = m_converter.OutFileName;
                        successful = true;
                        pbProgress.Value = pbProgress.Maximum;
                        // m_bConverting is already false here, so OnFormClosing lets this close
                        // through.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // The controls are enabled again so the user can retry, perhaps with
                        // another category.
                        btnConvert.Enabled = true;
                        cmbCategory.Enabled = true;
                        MessageBox.Show(Globals.Language.GetEntry("FormConvert.Failed"), Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                });
        }

        /// <summary>
        /// The running conversion cannot be stopped, so the dialog stays open until it ends.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_bConverting)
            {
                MessageBox.Show(Globals.Language.GetEntry("plsWaitForConverter"));
                // Cancelling the event keeps the form open for the Cancel button, the window's
                // close button and any other attempt to close it.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.lbFile = new System.Windows.Forms.Label();
            this.lbCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbFile
            // 
            this.lbFile.AutoEllipsis = true;
            this.lbFile.Location = new System.Drawing.Point(23, 15);
            this.lbFile.Size = new System.Drawing.Size(474, 20);
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.Location = new System.Drawing.Point(23, 45);
            this.lbCategory.Text = Globals.Language.GetEntry("FormConvert.Category");
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbCategory.Location = new System.Drawing.Point(130, 42);
            this.cmbCategory.Size = new System.Drawing.Size(367, 21);
            this.cmbCategory.TabIndex = 0;
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(26, 75);
            this.txtOutput.Multiline = true;
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(471, 180);
            this.txtOutput.TabStop = false;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(26, 265);
            this.pbProgress.Maximum = 1000;
            this.pbProgress.Size = new System.Drawing.Size(471, 20);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(26, 297);
            this.btnConvert.Size = new System.Drawing.Size(232, 23);
            this.btnConvert.TabIndex = 1;
            this.btnConvert.Text = Globals.Language.GetEntry("FormConvert.Convert");
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 297);
            this.btnCancel.Size = new System.Drawing.Size(232, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // FormConvert
            // 
            this.AcceptButton = this.btnConvert;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 335);
            this.Controls.Add(this.lbFile);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Globals.Language.GetEntry("FormConvert");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
