/*
 * Defines a resizable, always-on-top tool window with no control box, icon or taskbar entry. Its
 * transparency key is the system Control color, which is also the default form background, so the
 * inside shows through and only the frame is visible. Its size is clamped between 40x30 and
 * 1680x1050.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smideo.Forms
{
    public class FormScreenCaptureBounds : Form
    {
        private System.ComponentModel.IContainer components;

        public FormScreenCaptureBounds()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScreenCaptureBounds));
            this.SuspendLayout();
            // 
            // FormScreenCaptureBounds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 292);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1680, 1050);
            this.MinimumSize = new System.Drawing.Size(40, 30);
            this.Name = "FormScreenCaptureBounds";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
