namespace Smideo.Forms
{
    partial class FormOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.tbctrlMain = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonFreeContent = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.buttonYouTubeRecording = new System.Windows.Forms.Button();
            this.textBoxYouTubeRecording = new System.Windows.Forms.TextBox();
            this.labelYoutubeRecordings = new System.Windows.Forms.Label();
            this.buttonScreencastRecording = new System.Windows.Forms.Button();
            this.textBoxScreencastRecording = new System.Windows.Forms.TextBox();
            this.screencastRecordingFolder = new System.Windows.Forms.Label();
            this.buttonAudioRecording = new System.Windows.Forms.Button();
            this.textBoxAudioRecording = new System.Windows.Forms.TextBox();
            this.audioRecordingFolderLabel = new System.Windows.Forms.Label();
            this.buttonVideoLibrary = new System.Windows.Forms.Button();
            this.textBoxVideoLibrary = new System.Windows.Forms.TextBox();
            this.videoLibraryFolderLabel = new System.Windows.Forms.Label();
            this.buttonPictureLibrary = new System.Windows.Forms.Button();
            this.textBoxPictureLibrary = new System.Windows.Forms.TextBox();
            this.pictureLibraryLabel = new System.Windows.Forms.Label();
            this.buttonAudioLibrary = new System.Windows.Forms.Button();
            this.btnBrowseForTargetVideo = new System.Windows.Forms.Button();
            this.textBoxAudioLibrary = new System.Windows.Forms.TextBox();
            this.audiolibraryLabel = new System.Windows.Forms.Label();
            this.txtVideoFolder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowseForProjectPath = new System.Windows.Forms.Button();
            this.txtProjectFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpContentLib = new System.Windows.Forms.TabPage();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btnPlayVideo = new System.Windows.Forms.Button();
            this.axWMP = new AxWMPLib.AxWindowsMediaPlayer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDeleteContent = new System.Windows.Forms.Button();
            this.btnAddContent = new System.Windows.Forms.Button();
            this.tvContentLibrary = new System.Windows.Forms.TreeView();
            this.ilSmall = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bindingSourceLanguages = new System.Windows.Forms.BindingSource(this.components);
            this.tbctrlMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpContentLib.SuspendLayout();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWMP)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLanguages)).BeginInit();
            this.SuspendLayout();
            // 
            // tbctrlMain
            // 
            this.tbctrlMain.Controls.Add(this.tpGeneral);
            this.tbctrlMain.Controls.Add(this.tpContentLib);
            this.tbctrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbctrlMain.Location = new System.Drawing.Point(0, 0);
            this.tbctrlMain.Name = "tbctrlMain";
            this.tbctrlMain.SelectedIndex = 0;
            this.tbctrlMain.Size = new System.Drawing.Size(527, 459);
            this.tbctrlMain.TabIndex = 2;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.groupBox1);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(519, 433);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General settings";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.buttonFreeContent);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.labelLanguage);
            this.groupBox1.Controls.Add(this.comboBoxLanguages);
            this.groupBox1.Controls.Add(this.buttonYouTubeRecording);
            this.groupBox1.Controls.Add(this.textBoxYouTubeRecording);
            this.groupBox1.Controls.Add(this.labelYoutubeRecordings);
            this.groupBox1.Controls.Add(this.buttonScreencastRecording);
            this.groupBox1.Controls.Add(this.textBoxScreencastRecording);
            this.groupBox1.Controls.Add(this.screencastRecordingFolder);
            this.groupBox1.Controls.Add(this.buttonAudioRecording);
            this.groupBox1.Controls.Add(this.textBoxAudioRecording);
            this.groupBox1.Controls.Add(this.audioRecordingFolderLabel);
            this.groupBox1.Controls.Add(this.buttonVideoLibrary);
            this.groupBox1.Controls.Add(this.textBoxVideoLibrary);
            this.groupBox1.Controls.Add(this.videoLibraryFolderLabel);
            this.groupBox1.Controls.Add(this.buttonPictureLibrary);
            this.groupBox1.Controls.Add(this.textBoxPictureLibrary);
            this.groupBox1.Controls.Add(this.pictureLibraryLabel);
            this.groupBox1.Controls.Add(this.buttonAudioLibrary);
            this.groupBox1.Controls.Add(this.btnBrowseForTargetVideo);
            this.groupBox1.Controls.Add(this.textBoxAudioLibrary);
            this.groupBox1.Controls.Add(this.audiolibraryLabel);
            this.groupBox1.Controls.Add(this.txtVideoFolder);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnBrowseForProjectPath);
            this.groupBox1.Controls.Add(this.txtProjectFolder);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 421);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folders";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Location = new System.Drawing.Point(140, 77);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(199, 13);
            this.linkLabel1.TabIndex = 29;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Translate Smideo / Change translations?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(6, 25);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(59, 13);
            this.labelVersion.TabIndex = 28;
            this.labelVersion.Text = "Versiontext";
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::Smideo.Properties.Resources.Book3_64;
            this.button3.Location = new System.Drawing.Point(345, 13);
            this.button3.Name = "button3";
            this.button3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.button3.Size = new System.Drawing.Size(144, 98);
            this.button3.TabIndex = 27;
            this.button3.Text = "Read Manual";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonFreeContent
            // 
            this.buttonFreeContent.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonFreeContent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonFreeContent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonFreeContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFreeContent.Location = new System.Drawing.Point(9, 373);
            this.buttonFreeContent.Name = "buttonFreeContent";
            this.buttonFreeContent.Size = new System.Drawing.Size(254, 42);
            this.buttonFreeContent.TabIndex = 26;
            this.buttonFreeContent.Text = "Check for free content";
            this.buttonFreeContent.UseVisualStyleBackColor = true;
            this.buttonFreeContent.Click += new System.EventHandler(this.buttonFreeContent_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(269, 373);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(230, 42);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(6, 56);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(55, 13);
            this.labelLanguage.TabIndex = 25;
            this.labelLanguage.Text = "Language";
            this.labelLanguage.Click += new System.EventHandler(this.label3_Click);
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(143, 53);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(152, 21);
            this.comboBoxLanguages.TabIndex = 24;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // buttonYouTubeRecording
            // 
            this.buttonYouTubeRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonYouTubeRecording.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonYouTubeRecording.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonYouTubeRecording.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonYouTubeRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYouTubeRecording.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonYouTubeRecording.Location = new System.Drawing.Point(464, 342);
            this.buttonYouTubeRecording.Name = "buttonYouTubeRecording";
            this.buttonYouTubeRecording.Size = new System.Drawing.Size(25, 25);
            this.buttonYouTubeRecording.TabIndex = 23;
            this.buttonYouTubeRecording.UseVisualStyleBackColor = true;
            this.buttonYouTubeRecording.Click += new System.EventHandler(this.buttonYouTubeRecording_Click);
            // 
            // textBoxYouTubeRecording
            // 
            this.textBoxYouTubeRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxYouTubeRecording.Location = new System.Drawing.Point(143, 344);
            this.textBoxYouTubeRecording.Name = "textBoxYouTubeRecording";
            this.textBoxYouTubeRecording.ReadOnly = true;
            this.textBoxYouTubeRecording.Size = new System.Drawing.Size(315, 20);
            this.textBoxYouTubeRecording.TabIndex = 22;
            // 
            // labelYoutubeRecordings
            // 
            this.labelYoutubeRecordings.AutoSize = true;
            this.labelYoutubeRecordings.Location = new System.Drawing.Point(6, 348);
            this.labelYoutubeRecordings.Name = "labelYoutubeRecordings";
            this.labelYoutubeRecordings.Size = new System.Drawing.Size(102, 13);
            this.labelYoutubeRecordings.TabIndex = 21;
            this.labelYoutubeRecordings.Text = "Youtube recordings:";
            // 
            // buttonScreencastRecording
            // 
            this.buttonScreencastRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonScreencastRecording.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonScreencastRecording.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonScreencastRecording.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonScreencastRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScreencastRecording.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonScreencastRecording.Location = new System.Drawing.Point(464, 316);
            this.buttonScreencastRecording.Name = "buttonScreencastRecording";
            this.buttonScreencastRecording.Size = new System.Drawing.Size(25, 25);
            this.buttonScreencastRecording.TabIndex = 20;
            this.buttonScreencastRecording.UseVisualStyleBackColor = true;
            this.buttonScreencastRecording.Click += new System.EventHandler(this.buttonScreencastRecording_Click);
            // 
            // textBoxScreencastRecording
            // 
            this.textBoxScreencastRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxScreencastRecording.Location = new System.Drawing.Point(143, 318);
            this.textBoxScreencastRecording.Name = "textBoxScreencastRecording";
            this.textBoxScreencastRecording.ReadOnly = true;
            this.textBoxScreencastRecording.Size = new System.Drawing.Size(315, 20);
            this.textBoxScreencastRecording.TabIndex = 19;
            // 
            // screencastRecordingFolder
            // 
            this.screencastRecordingFolder.AutoSize = true;
            this.screencastRecordingFolder.Location = new System.Drawing.Point(6, 322);
            this.screencastRecordingFolder.Name = "screencastRecordingFolder";
            this.screencastRecordingFolder.Size = new System.Drawing.Size(93, 13);
            this.screencastRecordingFolder.TabIndex = 18;
            this.screencastRecordingFolder.Text = "Screencast folder:";
            // 
            // buttonAudioRecording
            // 
            this.buttonAudioRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAudioRecording.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonAudioRecording.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonAudioRecording.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonAudioRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAudioRecording.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonAudioRecording.Location = new System.Drawing.Point(464, 290);
            this.buttonAudioRecording.Name = "buttonAudioRecording";
            this.buttonAudioRecording.Size = new System.Drawing.Size(25, 25);
            this.buttonAudioRecording.TabIndex = 17;
            this.buttonAudioRecording.UseVisualStyleBackColor = true;
            this.buttonAudioRecording.Click += new System.EventHandler(this.buttonAudioRecording_Click);
            // 
            // textBoxAudioRecording
            // 
            this.textBoxAudioRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAudioRecording.Location = new System.Drawing.Point(143, 292);
            this.textBoxAudioRecording.Name = "textBoxAudioRecording";
            this.textBoxAudioRecording.ReadOnly = true;
            this.textBoxAudioRecording.Size = new System.Drawing.Size(315, 20);
            this.textBoxAudioRecording.TabIndex = 16;
            // 
            // audioRecordingFolderLabel
            // 
            this.audioRecordingFolderLabel.AutoSize = true;
            this.audioRecordingFolderLabel.Location = new System.Drawing.Point(6, 296);
            this.audioRecordingFolderLabel.Name = "audioRecordingFolderLabel";
            this.audioRecordingFolderLabel.Size = new System.Drawing.Size(84, 13);
            this.audioRecordingFolderLabel.TabIndex = 15;
            this.audioRecordingFolderLabel.Text = "Audio recording:";
            // 
            // buttonVideoLibrary
            // 
            this.buttonVideoLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVideoLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonVideoLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonVideoLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonVideoLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonVideoLibrary.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonVideoLibrary.Location = new System.Drawing.Point(464, 247);
            this.buttonVideoLibrary.Name = "buttonVideoLibrary";
            this.buttonVideoLibrary.Size = new System.Drawing.Size(25, 25);
            this.buttonVideoLibrary.TabIndex = 14;
            this.buttonVideoLibrary.UseVisualStyleBackColor = true;
            this.buttonVideoLibrary.Click += new System.EventHandler(this.buttonVideoLibrary_Click);
            // 
            // textBoxVideoLibrary
            // 
            this.textBoxVideoLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVideoLibrary.Location = new System.Drawing.Point(143, 249);
            this.textBoxVideoLibrary.Name = "textBoxVideoLibrary";
            this.textBoxVideoLibrary.ReadOnly = true;
            this.textBoxVideoLibrary.Size = new System.Drawing.Size(315, 20);
            this.textBoxVideoLibrary.TabIndex = 13;
            // 
            // videoLibraryFolderLabel
            // 
            this.videoLibraryFolderLabel.AutoSize = true;
            this.videoLibraryFolderLabel.Location = new System.Drawing.Point(6, 253);
            this.videoLibraryFolderLabel.Name = "videoLibraryFolderLabel";
            this.videoLibraryFolderLabel.Size = new System.Drawing.Size(96, 13);
            this.videoLibraryFolderLabel.TabIndex = 12;
            this.videoLibraryFolderLabel.Text = "Video library folder:";
            // 
            // buttonPictureLibrary
            // 
            this.buttonPictureLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPictureLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonPictureLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonPictureLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonPictureLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPictureLibrary.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonPictureLibrary.Location = new System.Drawing.Point(464, 221);
            this.buttonPictureLibrary.Name = "buttonPictureLibrary";
            this.buttonPictureLibrary.Size = new System.Drawing.Size(25, 25);
            this.buttonPictureLibrary.TabIndex = 11;
            this.buttonPictureLibrary.UseVisualStyleBackColor = true;
            this.buttonPictureLibrary.Click += new System.EventHandler(this.buttonPictureLibrary_Click);
            // 
            // textBoxPictureLibrary
            // 
            this.textBoxPictureLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPictureLibrary.Location = new System.Drawing.Point(143, 223);
            this.textBoxPictureLibrary.Name = "textBoxPictureLibrary";
            this.textBoxPictureLibrary.ReadOnly = true;
            this.textBoxPictureLibrary.Size = new System.Drawing.Size(315, 20);
            this.textBoxPictureLibrary.TabIndex = 10;
            // 
            // pictureLibraryLabel
            // 
            this.pictureLibraryLabel.AutoSize = true;
            this.pictureLibraryLabel.Location = new System.Drawing.Point(6, 227);
            this.pictureLibraryLabel.Name = "pictureLibraryLabel";
            this.pictureLibraryLabel.Size = new System.Drawing.Size(102, 13);
            this.pictureLibraryLabel.TabIndex = 9;
            this.pictureLibraryLabel.Text = "Picture library folder:";
            // 
            // buttonAudioLibrary
            // 
            this.buttonAudioLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAudioLibrary.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonAudioLibrary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonAudioLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonAudioLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAudioLibrary.Image = global::Smideo.Properties.Resources.OpenFile;
            this.buttonAudioLibrary.Location = new System.Drawing.Point(464, 195);
            this.buttonAudioLibrary.Name = "buttonAudioLibrary";
            this.buttonAudioLibrary.Size = new System.Drawing.Size(25, 25);
            this.buttonAudioLibrary.TabIndex = 8;
            this.buttonAudioLibrary.UseVisualStyleBackColor = true;
            this.buttonAudioLibrary.Click += new System.EventHandler(this.buttonAudioLibrary_Click);
            // 
            // btnBrowseForTargetVideo
            // 
            this.btnBrowseForTargetVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseForTargetVideo.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnBrowseForTargetVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnBrowseForTargetVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnBrowseForTargetVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForTargetVideo.Image = global::Smideo.Properties.Resources.OpenFile;
            this.btnBrowseForTargetVideo.Location = new System.Drawing.Point(464, 143);
            this.btnBrowseForTargetVideo.Name = "btnBrowseForTargetVideo";
            this.btnBrowseForTargetVideo.Size = new System.Drawing.Size(25, 25);
            this.btnBrowseForTargetVideo.TabIndex = 5;
            this.btnBrowseForTargetVideo.UseVisualStyleBackColor = true;
            this.btnBrowseForTargetVideo.Click += new System.EventHandler(this.btnBrowseForTargetVideo_Click);
            // 
            // textBoxAudioLibrary
            // 
            this.textBoxAudioLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAudioLibrary.Location = new System.Drawing.Point(143, 197);
            this.textBoxAudioLibrary.Name = "textBoxAudioLibrary";
            this.textBoxAudioLibrary.ReadOnly = true;
            this.textBoxAudioLibrary.Size = new System.Drawing.Size(315, 20);
            this.textBoxAudioLibrary.TabIndex = 7;
            // 
            // audiolibraryLabel
            // 
            this.audiolibraryLabel.AutoSize = true;
            this.audiolibraryLabel.Location = new System.Drawing.Point(6, 201);
            this.audiolibraryLabel.Name = "audiolibraryLabel";
            this.audiolibraryLabel.Size = new System.Drawing.Size(96, 13);
            this.audiolibraryLabel.TabIndex = 6;
            this.audiolibraryLabel.Text = "Audio library folder:";
            // 
            // txtVideoFolder
            // 
            this.txtVideoFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVideoFolder.Location = new System.Drawing.Point(143, 145);
            this.txtVideoFolder.Name = "txtVideoFolder";
            this.txtVideoFolder.ReadOnly = true;
            this.txtVideoFolder.Size = new System.Drawing.Size(315, 20);
            this.txtVideoFolder.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Target video folder:";
            // 
            // btnBrowseForProjectPath
            // 
            this.btnBrowseForProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseForProjectPath.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnBrowseForProjectPath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnBrowseForProjectPath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnBrowseForProjectPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseForProjectPath.Image = global::Smideo.Properties.Resources.OpenFile;
            this.btnBrowseForProjectPath.Location = new System.Drawing.Point(464, 117);
            this.btnBrowseForProjectPath.Name = "btnBrowseForProjectPath";
            this.btnBrowseForProjectPath.Size = new System.Drawing.Size(25, 25);
            this.btnBrowseForProjectPath.TabIndex = 2;
            this.btnBrowseForProjectPath.UseVisualStyleBackColor = true;
            this.btnBrowseForProjectPath.Click += new System.EventHandler(this.btnBrowseForProjectPath_Click);
            // 
            // txtProjectFolder
            // 
            this.txtProjectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectFolder.Location = new System.Drawing.Point(143, 119);
            this.txtProjectFolder.Name = "txtProjectFolder";
            this.txtProjectFolder.ReadOnly = true;
            this.txtProjectFolder.Size = new System.Drawing.Size(315, 20);
            this.txtProjectFolder.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Project folder:";
            // 
            // tpContentLib
            // 
            this.tpContentLib.Controls.Add(this.gbPreview);
            this.tpContentLib.Controls.Add(this.groupBox3);
            this.tpContentLib.Location = new System.Drawing.Point(4, 22);
            this.tpContentLib.Name = "tpContentLib";
            this.tpContentLib.Padding = new System.Windows.Forms.Padding(3);
            this.tpContentLib.Size = new System.Drawing.Size(519, 433);
            this.tpContentLib.TabIndex = 1;
            this.tpContentLib.Text = "Manage content library";
            this.tpContentLib.UseVisualStyleBackColor = true;
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.pbPicture);
            this.gbPreview.Controls.Add(this.btnPlayVideo);
            this.gbPreview.Controls.Add(this.axWMP);
            this.gbPreview.Location = new System.Drawing.Point(248, 6);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(266, 257);
            this.gbPreview.TabIndex = 1;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "Preview";
            // 
            // pbPicture
            // 
            this.pbPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbPicture.Location = new System.Drawing.Point(6, 31);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(254, 195);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicture.TabIndex = 20;
            this.pbPicture.TabStop = false;
            this.pbPicture.Visible = false;
            // 
            // btnPlayVideo
            // 
            this.btnPlayVideo.FlatAppearance.BorderSize = 0;
            this.btnPlayVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnPlayVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnPlayVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayVideo.Image = global::Smideo.Properties.Resources.Play;
            this.btnPlayVideo.Location = new System.Drawing.Point(6, 220);
            this.btnPlayVideo.Name = "btnPlayVideo";
            this.btnPlayVideo.Size = new System.Drawing.Size(25, 25);
            this.btnPlayVideo.TabIndex = 16;
            this.toolTip1.SetToolTip(this.btnPlayVideo, "Play video");
            this.btnPlayVideo.UseVisualStyleBackColor = true;
            this.btnPlayVideo.Visible = false;
            this.btnPlayVideo.Click += new System.EventHandler(this.btnPlayVideo_Click);
            // 
            // axWMP
            // 
            this.axWMP.Enabled = true;
            this.axWMP.Location = new System.Drawing.Point(6, 19);
            this.axWMP.Name = "axWMP";
            this.axWMP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWMP.OcxState")));
            this.axWMP.Size = new System.Drawing.Size(254, 195);
            this.axWMP.TabIndex = 0;
            this.axWMP.Visible = false;
            this.axWMP.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWMP_PlayStateChange);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnDeleteContent);
            this.groupBox3.Controls.Add(this.btnAddContent);
            this.groupBox3.Controls.Add(this.tvContentLibrary);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(236, 421);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Content Library";
            // 
            // button1
            // 
            this.button1.Image = global::Smideo.Properties.Resources.OpenFile;
            this.button1.Location = new System.Drawing.Point(67, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.TabIndex = 5;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDeleteContent
            // 
            this.btnDeleteContent.Enabled = false;
            this.btnDeleteContent.Image = global::Smideo.Properties.Resources.Delete;
            this.btnDeleteContent.Location = new System.Drawing.Point(36, 17);
            this.btnDeleteContent.Name = "btnDeleteContent";
            this.btnDeleteContent.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteContent.TabIndex = 4;
            this.btnDeleteContent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDeleteContent, "Remove content");
            this.btnDeleteContent.UseVisualStyleBackColor = true;
            this.btnDeleteContent.Click += new System.EventHandler(this.btnDeleteContent_Click);
            // 
            // btnAddContent
            // 
            this.btnAddContent.Image = global::Smideo.Properties.Resources.AddContent;
            this.btnAddContent.Location = new System.Drawing.Point(6, 17);
            this.btnAddContent.Name = "btnAddContent";
            this.btnAddContent.Size = new System.Drawing.Size(24, 24);
            this.btnAddContent.TabIndex = 3;
            this.btnAddContent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAddContent, "Add content file(s)");
            this.btnAddContent.UseVisualStyleBackColor = true;
            this.btnAddContent.Click += new System.EventHandler(this.btnAddContent_Click);
            // 
            // tvContentLibrary
            // 
            this.tvContentLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvContentLibrary.HideSelection = false;
            this.tvContentLibrary.ImageIndex = 0;
            this.tvContentLibrary.ImageList = this.ilSmall;
            this.tvContentLibrary.Location = new System.Drawing.Point(6, 47);
            this.tvContentLibrary.Name = "tvContentLibrary";
            this.tvContentLibrary.SelectedImageIndex = 0;
            this.tvContentLibrary.Size = new System.Drawing.Size(225, 368);
            this.tvContentLibrary.TabIndex = 1;
            this.tvContentLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvContentLibrary_AfterSelect);
            // 
            // ilSmall
            // 
            this.ilSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmall.ImageStream")));
            this.ilSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmall.Images.SetKeyName(0, "VideoFolder.png");
            this.ilSmall.Images.SetKeyName(1, "WMVideo.png");
            this.ilSmall.Images.SetKeyName(2, "ImageLibrary.png");
            this.ilSmall.Images.SetKeyName(3, "Image.png");
            this.ilSmall.Images.SetKeyName(4, "AudioFolder.png");
            this.ilSmall.Images.SetKeyName(5, "AudioFile.png");
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(527, 459);
            this.Controls.Add(this.tbctrlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smideo options";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.tbctrlMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpContentLib.ResumeLayout(false);
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWMP)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLanguages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbctrlMain;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpContentLib;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtProjectFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowseForTargetVideo;
        private System.Windows.Forms.TextBox txtVideoFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBrowseForProjectPath;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView tvContentLibrary;
        private System.Windows.Forms.ImageList ilSmall;
        private System.Windows.Forms.Button btnAddContent;
        private System.Windows.Forms.GroupBox gbPreview;
        private AxWMPLib.AxWindowsMediaPlayer axWMP;
        private System.Windows.Forms.Button btnDeleteContent;
        private System.Windows.Forms.Button btnPlayVideo;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Button btnClose;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonScreencastRecording;
        private System.Windows.Forms.TextBox textBoxScreencastRecording;
        private System.Windows.Forms.Label screencastRecordingFolder;
        private System.Windows.Forms.Button buttonAudioRecording;
        private System.Windows.Forms.TextBox textBoxAudioRecording;
        private System.Windows.Forms.Label audioRecordingFolderLabel;
        private System.Windows.Forms.Button buttonVideoLibrary;
        private System.Windows.Forms.TextBox textBoxVideoLibrary;
        private System.Windows.Forms.Label videoLibraryFolderLabel;
        private System.Windows.Forms.Button buttonPictureLibrary;
        private System.Windows.Forms.TextBox textBoxPictureLibrary;
        private System.Windows.Forms.Label pictureLibraryLabel;
        private System.Windows.Forms.Button buttonAudioLibrary;
        private System.Windows.Forms.TextBox textBoxAudioLibrary;
        private System.Windows.Forms.Label audiolibraryLabel;
        private System.Windows.Forms.Button buttonYouTubeRecording;
        private System.Windows.Forms.TextBox textBoxYouTubeRecording;
        private System.Windows.Forms.Label labelYoutubeRecordings;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.BindingSource bindingSourceLanguages;
        private System.Windows.Forms.Button buttonFreeContent;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
