/*
 * Runs the external vg.exe generator on a project file and shows its progress in a modal-style
 * window with a Cancel button. Load starts the process, a background thread that reads the
 * process's standard output, and a one-second timer. The reader thread localizes each output line,
 * shows "[Message]" lines in the label, and resets a shared timeout counter. The timer watches
 * that counter and the process. When the process exits, the timer sets DialogResult and hides the
 * form. When there has been no output for too long, it first signals a named stop event and then
 * kills the process. Cancel signals the same event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using Smideo.Helpers;

namespace Smideo.Forms
{
    public class FormVideoCreationProgress : Form
    {
        /// <summary>
        /// These static strings are overwritten by Localize and read by the static LocalizeWords,
        /// so every instance shares the latest translation.
        /// </summary>
        private static string strProcessing = "Processing";
        private static string strOfLc = "of";
        private static string estTimeToFinish = "Estimated time to finish";

        #region members
        public delegate void SetStatusText(string strText);

        private Process m_GeneratorProcess;
        private EventWaitHandle m_StopGeneratorEvent;

        /// <summary>
        /// Read and written by both the UI thread and the reader thread; once true, status updates
        /// stop and the timer treats a later timeout as a reason to kill the process.
        /// </summary>
        public bool m_bCancel;
        /// <summary>
        /// Counts timer ticks since the last output line; the reader thread resets it to zero on
        /// every line.
        /// </summary>
        public int m_nTimeOut;
        public string m_strLastError;

        private Thread m_OutputStreamReader;
        private System.Windows.Forms.Timer timer_killVGexe;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmProgress;
        internal System.Windows.Forms.Label lbProgress;
        #endregion

        public FormVideoCreationProgress(string strProjectFile)
        {
            InitializeComponent();
            m_GeneratorProcess = new Process();
            // The project path is wrapped in quotes so a path with spaces reaches vg.exe as one
            // argument; stdout is redirected so the reader thread can parse it.
            ProcessStartInfo psi = new ProcessStartInfo(Application.StartupPath + "\\vg.exe", "\"" + strProjectFile + "\"");
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_GeneratorProcess.StartInfo = psi;
            // A named, auto-reset event: any process that opens the same name shares it, so Set
            // here can be observed outside this process.
            m_StopGeneratorEvent = new EventWaitHandle(false, EventResetMode.AutoReset, "SmideoVGStop");
            m_bCancel = false;
            m_strLastError = string.Empty;

            m_OutputStreamReader = new Thread(new ParameterizedThreadStart(StreamReaderThread));
            // Both calls set lbProgress.Text, so the second call's text is the one shown until
            // StartGeneration replaces it on Load.
            Localize();
            LocalizeFromDesigner();
        }

        private void LocalizeFromDesigner()
        {
            try
            {
                lbProgress.Text = C.L.GetEntry("FormVideoCreationProgress.Designer.this.lbProgress");
                btnCancel.Text = C.L.GetEntry("FormVideoCreationProgress.Designer.this.btnCancel");
                this.Text = C.L.GetEntry("FormVideoCreationProgress.Designer.this");
            }
            catch (Exception ex)
            {
                C.log(ex);
            }
        }
        private void Localize()
        {
            try
            {
                lbProgress.Text = C.L.GetEntry("Smideo.FormVideoCreationProgress.lbProgress");

                strProcessing = C.L.GetEntry("Processing");
                strOfLc = C.L.GetEntry("of");
                estTimeToFinish = C.L.GetEntry("estimatedTimeToFinish");
            }
            catch (Exception ex)
            {
                C.log(ex);
            }
        }

        /// <summary>
        /// This is the thread that listens to the video generator
        /// </summary>
        /// <param name="obj"></param>
        public static void StreamReaderThread(object obj)
        {
            try
            {
                FormVideoCreationProgress pForm = (FormVideoCreationProgress)obj;
                bool stopLoop = false;
                while (!stopLoop)
                {
                    // ReadLine blocks until a line arrives, and it returns null once the output
                    // stream has ended.
                    string output = pForm.m_GeneratorProcess.StandardOutput.ReadLine();

                    // At end of stream, poll every 100 ms until the process reports it has exited,
                    // then end the thread.
                    if (output == null)
                    {
                        Thread.Sleep(100);
                        if (pForm.m_GeneratorProcess.HasExited)
                        {
                            return;
                        }
                        continue;
                    }
                    // Localizing first means the label shows translated words; for example
                    // "Processing 3 from 10" becomes the translated "Processing", then "3", the
                    // translated "of", then "10".
                    output = LocalizeWords(output);
                    // Any output proves the generator is alive, so the timer's watchdog count
                    // restarts.
                    pForm.m_nTimeOut = 0;
                    string strToFind = "[Message]";
                    if (output.StartsWith(strToFind))
                    {
                        // This runs off the UI thread, so the label update is marshalled through
                        // Invoke.
                        if (pForm.InvokeRequired)
                        {
                            pForm.Invoke(new SetStatusText(pForm.SetStatus), new object[] { output.Substring(strToFind.Length) });
                        }
                        else
                        {
                            pForm.SetStatus(output.Substring(strToFind.Length));
                        }
                    }
                    strToFind = "[Error]";
                    if (output.StartsWith(strToFind))
                    {
                        // A manual-stop error is the expected result of a cancel; any other error
                        // is stored and thrown, which ends the thread through the catch below.
                        if (output != "[Error] Exception: Manual stop")
                        {
                            pForm.m_strLastError = output.Substring(strToFind.Length);
                            throw new Exception("Error reported from C++ generator (v2): " + pForm.m_strLastError);
                        }
                        stopLoop = true;
                    }
                    // A cancel from the UI ends the loop after the current line has been handled.
                    stopLoop = pForm.m_bCancel;
                    strToFind = "[Exit]";
                    // "[Exit]" must match the whole line, not just its start.
                    if (output == "[Exit]")
                    {
                        stopLoop = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only D3DERR failures are shown to the user with the FAQ page; every other
                // exception is logged, and the generator's exit code reports the failure.
                if (!string.IsNullOrEmpty(ex.Message)
                    && ex.Message.Contains("D3DERR"))
                {
                    MessageBox.Show(Globals.Language.GetEntry("dxvideocarderror"));
                    Process.Start(Globals.Language.GetEntry("Obrotia.MainURL") + "/smideo.faq.php#dx");
                }
                else
                {
                    C.log(ex);
                }
            }
        }
        private static string LocalizeWords(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                return message.Replace("Processing", strProcessing)
                    .Replace("from", strOfLc)
                    .Replace("Estimated time to finish", estTimeToFinish);
            }
            return message;
        }

        /// <summary>
        /// Thread message
        /// </summary>
        /// <param name="strNewStatus"></param>
        public void SetStatus(string strNewStatus)
        {
            // After a cancel, later generator messages are ignored, so "Cancelling ..." stays
            // visible.
            if (!m_bCancel)
            {
                lbProgress.Text = strNewStatus;
            }
        }
        /// <summary>
        /// Starts the generation process
        /// </summary>
        private void StartGeneration()
        {
            // The process must be running before the reader thread touches its StandardOutput,
            // which is why it is started first.
            m_GeneratorProcess.Start();
            m_OutputStreamReader.Start(this);
            tmProgress.Start();
            m_nTimeOut = 0;
            lbProgress.Text = C.L.GetEntry("Inititalizing") + " ...";
        }

        /// <summary>
        /// cancel button clicked
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Asks the generator to stop through the shared named event; the timer kills it if it
            // has not exited within about ten more ticks.
            m_StopGeneratorEvent.Set();
            lbProgress.Text = C.L.GetEntry("Cancelling") + " ...";
            m_bCancel = true;
            m_nTimeOut = 0;
            //add manual stop
            m_strLastError = C.L.GetEntry("VideoGenCancelled");
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// timer invoked to check the status of the generation...
        /// </summary>
        private void tmProgress_Tick(object sender, EventArgs e)
        {
            // The timer interval is 1000 ms, so this counts seconds without output.
            m_nTimeOut++;
            //check that the process is still running...
            if (m_GeneratorProcess.HasExited)
            {
                // Defaults to Cancel, and becomes OK only when the exit code is 0 and no cancel
                // was requested.
                DialogResult = DialogResult.Cancel;
                if (m_GeneratorProcess.ExitCode == 0)
                {
                    if (!m_bCancel)
                    {
                        DialogResult = DialogResult.OK; //if exit code is 0 then our return value is OK
                    }
                }
                tmProgress.Stop();
                if (m_OutputStreamReader.ThreadState == System.Threading.ThreadState.Running)
                {
                    m_OutputStreamReader.Abort();
                }
                Hide();
            }
            else if (m_nTimeOut > 10) //if we waited 10 * 1s (10 seconds) for the process to close
            {
                // The process was already asked to stop and stayed silent for another 11 ticks, so
                // it is killed.
                if (m_bCancel)
                {
                    DialogResult = DialogResult.Cancel;
                    tmProgress.Stop();
                    m_GeneratorProcess.Kill();
                    if (m_OutputStreamReader.ThreadState == System.Threading.ThreadState.Running)
                    {
                        m_OutputStreamReader.Abort();
                    }
                    Hide();
                }
                else //ask process to stop
                {
                    // A first silence of 11 ticks sends a stop request and marks the run
                    // cancelled. If the next 11 ticks also bring no output, the branch above kills
                    // the process, so a silent generator is killed after about 22 seconds.
                    m_StopGeneratorEvent.Set();
                    m_nTimeOut = 0;
                    m_bCancel = true;
                }
            }
            //if the process has not exited we take a look and see if we need to update the progress bar
            if (m_GeneratorProcess.HasExited || !Visible)
            {
                return;
            }
            // The bar does not reflect real progress; it cycles 0, 25, 50, 75, 100, then back to 0
            // each second.
            if (pbProgress.Value == 100)
            {
                pbProgress.Value = 0;
            }
            else
            {
                pbProgress.Value += 25;
            }
        }

        private void FormVideoCreationProgress_Load(object sender, EventArgs e)
        {
            //when we are loaded we can launch the video generation process
            StartGeneration();
        }

        private void FormVideoCreationProgress_Activated(object sender, EventArgs e)
        {
            // The generator runs at normal priority while this window is active and below normal
            // when it loses focus.
            if (!m_GeneratorProcess.HasExited)
            {
                m_GeneratorProcess.PriorityClass = ProcessPriorityClass.Normal;
            }
        }

        private void FormVideoCreationProgress_Deactivate(object sender, EventArgs e)
        {
            if (!m_GeneratorProcess.HasExited)
            {
                m_GeneratorProcess.PriorityClass = ProcessPriorityClass.BelowNormal;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The named stop event and the generator's process handle are released with the window.
            if (disposing)
            {
                m_StopGeneratorEvent.Close();
                m_GeneratorProcess.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVideoCreationProgress));
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lbProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmProgress = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(16, 46);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(419, 23);
            this.pbProgress.TabIndex = 0;
            // 
            // lbProgress
            // 
            this.lbProgress.AutoSize = true;
            this.lbProgress.Location = new System.Drawing.Point(6, 20);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(35, 13);
            this.lbProgress.TabIndex = 1;
            this.lbProgress.Text = "label1";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(177, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmProgress
            // 
            this.tmProgress.Interval = 1000;
            this.tmProgress.Tick += new System.EventHandler(this.tmProgress_Tick);
            // 
            // FormVideoCreationProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(449, 125);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.pbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormVideoCreationProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generating your video";
            this.Activated += new System.EventHandler(this.FormVideoCreationProgress_Activated);
            this.Deactivate += new System.EventHandler(this.FormVideoCreationProgress_Deactivate);
            this.Load += new System.EventHandler(this.FormVideoCreationProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
