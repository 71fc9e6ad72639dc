using System;
using System.IO;
using System.Windows.Forms;
using Smideo.Helpers;
using Smideo.Project;

namespace Smideo.Forms
{
    /// <summary>
    /// Wait window shown while FormProject.LoadProjectThread loads a project on a worker thread.
    /// Carries the project file and the project to the loading thread and the error flag back.
    /// The loading thread ends the dialog by hiding it. Internal, as SmideoProject is.
    /// </summary>
    class FormLoadingProject : Form
    {
        public string m_strProjectFile;
        public SmideoProject m_smideoProject;
        public bool m_bLoadingError;

        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ProgressBar pbProgress;

        public FormLoadingProject(string strProjectFile, SmideoProject project)
        {
            m_strProjectFile = strProjectFile;
            m_smideoProject = project;
            InitializeComponent();
            lbText.Text = string.Format(Globals.Language.GetEntry("FormLoadingProject.Label"), Path.GetFileNameWithoutExtension(strProjectFile));
            // The handle is created now, so the loading thread can use InvokeRequired and Invoke
            // even when it ends before ShowDialog has started.
            IntPtr h = Handle;
        }

        /// <summary>
        /// Under Mono a dialog that is only hidden leaves the other windows disabled; a closed one
        /// does not.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Modal)
                Close();
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoEllipsis = true;
            this.lbText.Location = new System.Drawing.Point(23, 19);
            this.lbText.Size = new System.Drawing.Size(342, 20);
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(26, 45);
            this.pbProgress.Size = new System.Drawing.Size(339, 20);
            this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FormLoadingProject
            // 
            this.ClientSize = new System.Drawing.Size(390, 85);
            this.ControlBox = false;
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.pbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Globals.Language.GetEntry("FormLoadingProject");
            this.ResumeLayout(false);
        }
    }
}
