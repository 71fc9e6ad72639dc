/*
 * Records a rectangle of the screen into the file given to the constructor, and reports success
 * only if that file exists afterwards. OnShown opens a separate frame window. btnStart_Click turns
 * the frame's client area into screen coordinates, hides the frame and starts a capturer along
 * with a one-second timer that shows the elapsed seconds. btnStop_Click and OnFormClosed both go
 * through StopRecording, which stops the timer and the capturer and drops the capturer, so calling
 * it twice is harmless. When a recording fails, the frame is shown again so the user can retry.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Smideo.Helpers;

namespace Smideo.Forms
{
    /// <summary>
    /// Dialog that records an area of the screen into a video file with GrabberLib's
    /// DesktopCapturer.
    /// Shows the capture frame (FormScreenCaptureBounds) for the user to place over the area to
    /// record. Start records the area inside the frame, Stop ends the recording and closes the
    /// dialog with OK when the file exists.
    /// </summary>
    public class FormScreenCapture : Form
    {
        private string m_strFileName;
        /// <summary>
        /// Created in OnShown, not in the constructor, so it stays null until the dialog is shown;
        /// OnFormClosed checks for that.
        /// </summary>
        private FormScreenCaptureBounds m_frmBounds;
        /// <summary>
        /// Non-null only while a recording runs; StopRecording treats null as "nothing to stop".
        /// </summary>
        private GrabberLib.DesktopCapturer m_capturer;
        private DateTime m_dtStart;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmRecording;

        public FormScreenCapture(string strFileName)
        {
            m_strFileName = strFileName;
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            m_frmBounds = new FormScreenCaptureBounds();
            m_frmBounds.Show();
            base.OnShown(e);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // The area inside the frame, cut to the screen it is on.
                Rectangle area = m_frmBounds.RectangleToScreen(m_frmBounds.ClientRectangle);
                // Example: a client area at (-50, 100) sized 400x300 on a screen with bounds (0,
                // 0, 1920, 1080) becomes (0, 100, 350, 300).
                area.Intersect(Screen.FromControl(m_frmBounds).Bounds);
                m_frmBounds.Hide();

                try
                {
                    m_capturer = new GrabberLib.DesktopCapturer();
                }
                catch (Exception)
                {
                    // If constructing DesktopCapturer throws, DesktopCapturerStandIn is used
                    // instead; an exception from that one reaches the outer catch.
                    m_capturer = new GrabberLib.DesktopCapturerStandIn();
                }
                // Only the stand-in needs to be told the file; the real component has no such
                // member.
                GrabberLib.DesktopCapturerStandIn standIn = m_capturer as GrabberLib.DesktopCapturerStandIn;
                if (standIn != null)
                {
                    standIn.OutputFile = m_strFileName;
                }
                // The Math.Max calls keep negative values from reaching the ushort casts.
                m_capturer.SetRect((ushort)Math.Max(0, area.Left), (ushort)Math.Max(0, area.Top), (ushort)Math.Max(0, area.Width), (ushort)Math.Max(0, area.Height));
                m_capturer.Start();

                // Taken after Start, so the displayed time counts from the moment capture runs.
                m_dtStart = DateTime.Now;
                tmRecording.Start();
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                // Cancel is disabled while recording; closing by the title bar still ends in
                // OnFormClosed, which stops the capturer.
                btnCancel.Enabled = false;
                lbStatus.Text = string.Format(Globals.Language.GetEntry("FormScreenCapture.Recording"), 0);
            }
            catch (Exception ex)
            {
                // The buttons are only switched after Start succeeds, so a failure in any step
                // leaves them as they were.
                m_capturer = null;
                m_frmBounds.Show();
                MessageBox.Show(Globals.Language.GetEntry("Error0005") + " " + ex.Message, Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopRecording();
            if (File.Exists(m_strFileName))
            {
                // Setting DialogResult closes the modal dialog; OnFormClosed then calls
                // StopRecording again, which does nothing because m_capturer is already null.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Globals.Language.GetEntry("Error0005"), Smideo.Properties.Resources.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failed recording, Start and Cancel are enabled again and the frame
                // reappears for another attempt.
                btnStart.Enabled = true;
                btnCancel.Enabled = true;
                m_frmBounds.Show();
            }
        }

        private void StopRecording()
        {
            tmRecording.Stop();
            btnStop.Enabled = false;
            if (m_capturer != null)
            {
                m_capturer.Stop();
                m_capturer = null;
            }
        }

        private void tmRecording_Tick(object sender, EventArgs e)
        {
            // Whole seconds since start, truncated: 65.7 seconds shows 65.
            lbStatus.Text = string.Format(Globals.Language.GetEntry("FormScreenCapture.Recording"), (int)(DateTime.Now - m_dtStart).TotalSeconds);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StopRecording();
            if (m_frmBounds != null)
            {
                m_frmBounds.Close();
            }
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmRecording = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(23, 15);
            this.lbInfo.Size = new System.Drawing.Size(342, 45);
            this.lbInfo.Text = Globals.Language.GetEntry("FormScreenCapture.Info");
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(23, 62);
            this.lbStatus.Size = new System.Drawing.Size(342, 20);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(26, 90);
            this.btnStart.Size = new System.Drawing.Size(108, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = Globals.Language.GetEntry("FormScreenCapture.Start");
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(141, 90);
            this.btnStop.Size = new System.Drawing.Size(108, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = Globals.Language.GetEntry("FormScreenCapture.Stop");
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 90);
            this.btnCancel.Size = new System.Drawing.Size(109, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = Globals.Language.GetEntry("Cancel");
            // 
            // tmRecording
            // 
            this.tmRecording.Interval = 1000;
            this.tmRecording.Tick += new System.EventHandler(this.tmRecording_Tick);
            // 
            // FormScreenCapture
            // 
            this.ClientSize = new System.Drawing.Size(390, 128);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(20, 20);
            this.Text = Globals.Language.GetEntry("FormScreenCapture");
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
