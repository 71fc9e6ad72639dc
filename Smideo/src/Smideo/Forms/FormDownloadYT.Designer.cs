namespace Smideo.Forms {
	partial class FormDownloadYT {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadYT));
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnProgress = new System.Windows.Forms.Panel();
			this.lbProgress = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.gbURL = new System.Windows.Forms.GroupBox();
			this.pictureBoxVideoThumb = new System.Windows.Forms.PictureBox();
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelVideoInfo = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.gbFolder = new System.Windows.Forms.Label();
			this.txtTargetFolder = new System.Windows.Forms.TextBox();
			this.cmbFromats = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.btnOpenFolder = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.labelError = new System.Windows.Forms.Label();
			this.pnProgress.SuspendLayout();
			this.gbURL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideoThumb)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDownload
			// 
			this.btnDownload.Enabled = false;
			this.btnDownload.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
			this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
			this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDownload.Location = new System.Drawing.Point(126, 202);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(218, 39);
			this.btnDownload.TabIndex = 2;
			this.btnDownload.Text = "Download";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(350, 202);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(122, 39);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnProgress
			// 
			this.pnProgress.Controls.Add(this.lbProgress);
			this.pnProgress.Controls.Add(this.pbProgress);
			this.pnProgress.Location = new System.Drawing.Point(12, 12);
			this.pnProgress.Name = "pnProgress";
			this.pnProgress.Size = new System.Drawing.Size(460, 182);
			this.pnProgress.TabIndex = 4;
			this.pnProgress.Visible = false;
			// 
			// lbProgress
			// 
			this.lbProgress.AutoSize = true;
			this.lbProgress.Location = new System.Drawing.Point(15, 73);
			this.lbProgress.Name = "lbProgress";
			this.lbProgress.Size = new System.Drawing.Size(123, 13);
			this.lbProgress.TabIndex = 24;
			this.lbProgress.Text = "Download initialization ...";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(12, 35);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(436, 23);
			this.pbProgress.TabIndex = 23;
			// 
			// gbURL
			// 
			this.gbURL.Controls.Add(this.labelError);
			this.gbURL.Controls.Add(this.pictureBoxVideoThumb);
			this.gbURL.Controls.Add(this.labelInfo);
			this.gbURL.Controls.Add(this.labelVideoInfo);
			this.gbURL.Controls.Add(this.label2);
			this.gbURL.Controls.Add(this.gbFolder);
			this.gbURL.Controls.Add(this.txtTargetFolder);
			this.gbURL.Controls.Add(this.cmbFromats);
			this.gbURL.Controls.Add(this.label1);
			this.gbURL.Controls.Add(this.txtURL);
			this.gbURL.Controls.Add(this.btnOpenFolder);
			this.gbURL.Controls.Add(this.groupBox1);
			this.gbURL.Location = new System.Drawing.Point(12, 11);
			this.gbURL.Name = "gbURL";
			this.gbURL.Size = new System.Drawing.Size(460, 181);
			this.gbURL.TabIndex = 0;
			this.gbURL.TabStop = false;
			this.gbURL.Text = "YouTube";
			// 
			// pictureBoxVideoThumb
			// 
			this.pictureBoxVideoThumb.Location = new System.Drawing.Point(338, 66);
			this.pictureBoxVideoThumb.Name = "pictureBoxVideoThumb";
			this.pictureBoxVideoThumb.Size = new System.Drawing.Size(110, 58);
			this.pictureBoxVideoThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxVideoThumb.TabIndex = 11;
			this.pictureBoxVideoThumb.TabStop = false;
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(15, 84);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(100, 13);
			this.labelInfo.TabIndex = 10;
			this.labelInfo.Text = "Web page address:";
			// 
			// labelVideoInfo
			// 
			this.labelVideoInfo.AutoSize = true;
			this.labelVideoInfo.Location = new System.Drawing.Point(9, 64);
			this.labelVideoInfo.Name = "labelVideoInfo";
			this.labelVideoInfo.Size = new System.Drawing.Size(58, 13);
			this.labelVideoInfo.TabIndex = 9;
			this.labelVideoInfo.Text = "Video Info:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(208, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 13);
			this.label2.TabIndex = 8;
			// 
			// gbFolder
			// 
			this.gbFolder.AutoSize = true;
			this.gbFolder.Location = new System.Drawing.Point(6, 112);
			this.gbFolder.Name = "gbFolder";
			this.gbFolder.Size = new System.Drawing.Size(76, 13);
			this.gbFolder.TabIndex = 5;
			this.gbFolder.Text = "Save video to:";
			// 
			// txtTargetFolder
			// 
			this.txtTargetFolder.BackColor = System.Drawing.Color.White;
			this.txtTargetFolder.Location = new System.Drawing.Point(16, 132);
			this.txtTargetFolder.Name = "txtTargetFolder";
			this.txtTargetFolder.ReadOnly = true;
			this.txtTargetFolder.Size = new System.Drawing.Size(401, 20);
			this.txtTargetFolder.TabIndex = 6;
			// 
			// cmbFromats
			// 
			this.cmbFromats.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.cmbFromats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFromats.Enabled = false;
			this.cmbFromats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbFromats.FormattingEnabled = true;
			this.cmbFromats.Location = new System.Drawing.Point(423, 84);
			this.cmbFromats.Name = "cmbFromats";
			this.cmbFromats.Size = new System.Drawing.Size(175, 21);
			this.cmbFromats.TabIndex = 4;
			this.cmbFromats.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Web page address:";
			// 
			// txtURL
			// 
			this.txtURL.Location = new System.Drawing.Point(16, 37);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(432, 20);
			this.txtURL.TabIndex = 2;
			this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
			this.txtURL.Leave += new System.EventHandler(this.txtURL_Leave);
			// 
			// btnOpenFolder
			// 
			this.btnOpenFolder.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btnOpenFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
			this.btnOpenFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
			this.btnOpenFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpenFolder.Image = global::Smideo.Properties.Resources.OpenFile;
			this.btnOpenFolder.Location = new System.Drawing.Point(423, 130);
			this.btnOpenFolder.Name = "btnOpenFolder";
			this.btnOpenFolder.Size = new System.Drawing.Size(25, 25);
			this.btnOpenFolder.TabIndex = 7;
			this.btnOpenFolder.UseVisualStyleBackColor = true;
			this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pbPreview);
			this.groupBox1.Location = new System.Drawing.Point(463, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 162);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Preview";
			this.groupBox1.Visible = false;
			// 
			// pbPreview
			// 
			this.pbPreview.BackColor = System.Drawing.SystemColors.ControlText;
			this.pbPreview.Location = new System.Drawing.Point(6, 16);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(188, 140);
			this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbPreview.TabIndex = 0;
			this.pbPreview.TabStop = false;
			// 
			// labelError
			// 
			this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelError.ForeColor = System.Drawing.Color.Red;
			this.labelError.Location = new System.Drawing.Point(194, 18);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(254, 13);
			this.labelError.TabIndex = 12;
			this.labelError.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// FormDownloadYT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(486, 253);
			this.Controls.Add(this.gbURL);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.pnProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDownloadYT";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Download video from YouTube";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownloadYT_FormClosing);
			this.Load += new System.EventHandler(this.FormDownloadYT_Load);
			this.pnProgress.ResumeLayout(false);
			this.pnProgress.PerformLayout();
			this.gbURL.ResumeLayout(false);
			this.gbURL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideoThumb)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnProgress;
		private System.Windows.Forms.Label lbProgress;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.GroupBox gbURL;
		private System.Windows.Forms.Label gbFolder;
		private System.Windows.Forms.TextBox txtTargetFolder;
		private System.Windows.Forms.ComboBox cmbFromats;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Button btnOpenFolder;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pbPreview;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Label labelVideoInfo;
		private System.Windows.Forms.PictureBox pictureBoxVideoThumb;
		private System.Windows.Forms.Label labelError;
	}
}
