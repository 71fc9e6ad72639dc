namespace Smideo
{
	partial class DownloadContentForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Smideo.DownloadContentForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.listBoxPacks = new System.Windows.Forms.ListBox();
            this.bindingSourceDownloads = new System.Windows.Forms.BindingSource(this.components);
            this.buttonDonwload = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timerCheckForXml = new System.Windows.Forms.Timer(this.components);
            this.labelDownloadExplanation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDownloads)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(13, 265);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(380, 23);
            this.progressBar.TabIndex = 0;
            // 
            // listBoxPacks
            // 
            this.listBoxPacks.FormattingEnabled = true;
            this.listBoxPacks.Location = new System.Drawing.Point(12, 78);
            this.listBoxPacks.Name = "listBoxPacks";
            this.listBoxPacks.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxPacks.Size = new System.Drawing.Size(381, 108);
            this.listBoxPacks.TabIndex = 1;
            this.listBoxPacks.SelectedValueChanged += new System.EventHandler(this.listBoxPacks_SelectedValueChanged);
            // 
            // buttonDonwload
            // 
            this.buttonDonwload.Enabled = false;
            this.buttonDonwload.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonDonwload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonDonwload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonDonwload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDonwload.Location = new System.Drawing.Point(12, 194);
            this.buttonDonwload.Name = "buttonDonwload";
            this.buttonDonwload.Size = new System.Drawing.Size(236, 52);
            this.buttonDonwload.TabIndex = 2;
            this.buttonDonwload.Text = "loading ...";
            this.buttonDonwload.UseVisualStyleBackColor = true;
            this.buttonDonwload.Click += new System.EventHandler(this.buttonDonwload_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 249);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Ready";
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(254, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(139, 52);
            this.button1.TabIndex = 4;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timerCheckForXml
            // 
            this.timerCheckForXml.Interval = 300;
            this.timerCheckForXml.Tick += new System.EventHandler(this.timerCheckForXml_Tick);
            // 
            // labelDownloadExplanation
            // 
            this.labelDownloadExplanation.AutoSize = true;
            this.labelDownloadExplanation.Location = new System.Drawing.Point(10, 9);
            this.labelDownloadExplanation.MaximumSize = new System.Drawing.Size(400, 0);
            this.labelDownloadExplanation.Name = "labelDownloadExplanation";
            this.labelDownloadExplanation.Size = new System.Drawing.Size(387, 52);
            this.labelDownloadExplanation.TabIndex = 5;
            this.labelDownloadExplanation.Text = resources.GetString("labelDownloadExplanation.Text");
            // 
            // DownloadContentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(407, 302);
            this.Controls.Add(this.labelDownloadExplanation);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonDonwload);
            this.Controls.Add(this.listBoxPacks);
            this.Controls.Add(this.progressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadContentForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "DownloadContentForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadContentForm_FormClosed);
            this.Load += new System.EventHandler(this.DownloadContentForm_Load);
            this.Shown += new System.EventHandler(this.DownloadContentForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDownloads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ListBox listBoxPacks;
		private System.Windows.Forms.Button buttonDonwload;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.BindingSource bindingSourceDownloads;
		private System.Windows.Forms.Timer timerCheckForXml;
		private System.Windows.Forms.Label labelDownloadExplanation;
	}
}
