using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smideo.Forms
{
    partial class FormProject
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProject));
            this.tabctrlWizard = new System.Windows.Forms.TabControl();
            this.tabStart = new System.Windows.Forms.TabPage();
            this.tabVideo = new System.Windows.Forms.TabPage();
            this.tabAudio = new System.Windows.Forms.TabPage();
            this.tabFinish = new System.Windows.Forms.TabPage();
            this.chkShowFirstPage = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.manageAudioPanel = new Smideo.ManageAudioPanel();
            this.btnAudioSequenceMoveRight = new System.Windows.Forms.Button();
            this.btnAudioSequenceMoveLeft = new System.Windows.Forms.Button();
            this.btnDeleteFromAudioSequence = new System.Windows.Forms.Button();
            this.btnNarrate = new System.Windows.Forms.Button();
            this.btnPlayAudioSequence = new System.Windows.Forms.Button();
            this.gbFade = new System.Windows.Forms.GroupBox();
            this.cbFadeOut = new System.Windows.Forms.CheckBox();
            this.cbFadeIn = new System.Windows.Forms.CheckBox();
            this.gbFadeIn = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.udFadeInDuration = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.udFadeInLevel = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.gbFadeOut = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.udFadeOutDuration = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.udFadeOutLevel = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBoxPlay = new System.Windows.Forms.PictureBox();
            this.pictureBoxUseAudio = new System.Windows.Forms.PictureBox();
            this.commandLinkAddMusicToSmideo = new Vista_Api.CommandLink();
            this.commandLinkTestMusic = new Vista_Api.CommandLink();
            this.pictureBoxAddAudio = new System.Windows.Forms.PictureBox();
            this.commandLinkAddMoreAudioFiles = new Vista_Api.CommandLink();
            this.btnPlaySelectedAudio = new System.Windows.Forms.Button();
            this.tvAudioContent = new System.Windows.Forms.TreeView();
            this.ilSmall = new System.Windows.Forms.ImageList(this.components);
            this.btnAddCustomAudio = new System.Windows.Forms.Button();
            this.btnDeleteCustomAudio = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonZufall = new System.Windows.Forms.Button();
            this.buttonAlle = new System.Windows.Forms.Button();
            this.labelDoubleClick = new System.Windows.Forms.Label();
            this.toolboxContent = new Smideo.Toolbox();
            this.btnAddContent = new System.Windows.Forms.Button();
            this.btnDeleteContent = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelUseDragDrop = new System.Windows.Forms.Label();
            this.pnStatus = new System.Windows.Forms.Panel();
            this.btnCancelAdding = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lbVSAddStatus = new System.Windows.Forms.Label();
            this.btnDeleteFromVideoSequence = new System.Windows.Forms.Button();
            this.btnVideoSequenceMoveLeft = new System.Windows.Forms.Button();
            this.btnVideoSequenceMoveRight = new System.Windows.Forms.Button();
            this.PlayContentPanel = new GaldaDex.Controls.PlayContentPanel();
            this.gbContentProperties = new System.Windows.Forms.GroupBox();
            this.gbPicturePreview = new System.Windows.Forms.GroupBox();
            this.buttonticksmall = new System.Windows.Forms.Button();
            this.buttonSecondsAll = new System.Windows.Forms.Button();
            this.lbPicturePreview2 = new System.Windows.Forms.Label();
            this.nudPictureContentTimeToShow = new System.Windows.Forms.NumericUpDown();
            this.lbPicturePreview1 = new System.Windows.Forms.Label();
            this.pbPictureContentPreview = new System.Windows.Forms.PictureBox();
            this.gbContentTitle = new System.Windows.Forms.GroupBox();
            this.buttonSubtitlePrefs = new System.Windows.Forms.Button();
            this.buttonTitlePrefs = new System.Windows.Forms.Button();
            this.txtContentSubTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtContentTitle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelHelpSequence = new System.Windows.Forms.Label();
            this.gbVideoPreview = new System.Windows.Forms.GroupBox();
            this.checkBoxUseTheAudio = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.axWMP = new AxWMPLib.AxWindowsMediaPlayer();
            this.lbVideoContentLength = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarVideoContentLength = new System.Windows.Forms.TrackBar();
            this.lbVideoContentStart = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarVideoContentStart = new System.Windows.Forms.TrackBar();
            this.btnPlayVideoContent = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPlayVideo = new System.Windows.Forms.Button();
            this.btnSaveTargetVideoFile = new System.Windows.Forms.Button();
            this.timerPlayChunk = new System.Windows.Forms.Timer(this.components);
            this.timerVideoContentStartChanged = new System.Windows.Forms.Timer(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.timerNarrate = new System.Windows.Forms.Timer(this.components);
            this.timerPlayback = new System.Windows.Forms.Timer(this.components);
            this.bwAddToVideoSequence = new System.ComponentModel.BackgroundWorker();
            this.panelWiz = new DevExpress.XtraEditors.PanelControl();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.waitPictureBox = new System.Windows.Forms.PictureBox();
            this.waitProgressBar = new System.Windows.Forms.ProgressBar();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.commandLink1 = new Vista_Api.CommandLink();
            this.greeting = new System.Windows.Forms.Label();
            this.labelStep5 = new System.Windows.Forms.Label();
            this.labelStep4 = new System.Windows.Forms.Label();
            this.labelStep3 = new System.Windows.Forms.Label();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.wizardPageVideoSequence = new DevExpress.XtraWizard.WizardPage();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.commandLinkBuyButton = new Vista_Api.CommandLink();
            this.LabelVideoLength2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelHelpEffects = new System.Windows.Forms.Label();
            this.cmbVideoEffectsType = new System.Windows.Forms.ComboBox();
            this.labelVideoEffects = new System.Windows.Forms.Label();
            this.txtTargetVideoFile = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbTargetResolution = new System.Windows.Forms.ComboBox();
            this.wizardPageAudioArrangement = new DevExpress.XtraWizard.WizardPage();
            this.labelHelpAudio = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.commandLinkRecordaudio = new Vista_Api.CommandLink();
            this.wizardPageContentLibrary = new DevExpress.XtraWizard.WizardPage();
            this.labelChosenFiles = new System.Windows.Forms.Label();
            this.pictureBoxFlickr = new System.Windows.Forms.PictureBox();
            this.commandLinkFlickr = new Vista_Api.CommandLink();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.commandLinkAddFolder = new Vista_Api.CommandLink();
            this.labelHelpAdding = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.commandLinkScreencast = new Vista_Api.CommandLink();
            this.commandLinYoutube = new Vista_Api.CommandLink();
            this.commandLinkOpenFromFile = new Vista_Api.CommandLink();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelOpenFileFolder = new System.Windows.Forms.Label();
            this.labelUnuseFileX = new System.Windows.Forms.Label();
            this.labelUseFileTick = new System.Windows.Forms.Label();
            this.tvContentLibrary = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.btnDeleteContent2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxOpenLocation = new System.Windows.Forms.PictureBox();
            this.wizardPageChuncking = new DevExpress.XtraWizard.WizardPage();
            this.commandLinkIgnore = new Vista_Api.CommandLink();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.labelHelpChopping = new System.Windows.Forms.Label();
            this.groupBoxChunkControls = new System.Windows.Forms.GroupBox();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.buttonCancelAddingVideo = new System.Windows.Forms.Button();
            this.pictureBoxProgressBar = new System.Windows.Forms.PictureBox();
            this.labelAddingContent = new System.Windows.Forms.Label();
            this.commandLinkChunckSelected = new Vista_Api.CommandLink();
            this.labelFilepath = new System.Windows.Forms.Label();
            this.numericUpDownNumberChunks = new System.Windows.Forms.NumericUpDown();
            this.labelVideoLength = new System.Windows.Forms.Label();
            this.numericUpDownChunkSizeSeconds = new System.Windows.Forms.NumericUpDown();
            this.trackBarControlChunksize = new DevExpress.XtraEditors.TrackBarControl();
            this.labelSecondsString = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.treeViewUsedVideos = new System.Windows.Forms.TreeView();
            this.toolbox2 = new Smideo.Toolbox();
            this.toolBoxChunks = new Smideo.Toolbox();
            this.tabctrlWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gbFade.SuspendLayout();
            this.gbFadeIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeInDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeInLevel)).BeginInit();
            this.gbFadeOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeOutDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeOutLevel)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUseAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddAudio)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.gbContentProperties.SuspendLayout();
            this.gbPicturePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPictureContentTimeToShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPictureContentPreview)).BeginInit();
            this.gbContentTitle.SuspendLayout();
            this.gbVideoPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideoContentLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideoContentStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWiz)).BeginInit();
            this.panelWiz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).BeginInit();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.wizardPageVideoSequence.SuspendLayout();
            this.completionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.wizardPageAudioArrangement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.wizardPageContentLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlickr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteContent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenLocation)).BeginInit();
            this.wizardPageChuncking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.groupBoxChunkControls.SuspendLayout();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberChunks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChunkSizeSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlChunksize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlChunksize.Properties)).BeginInit();
            this.toolbox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlWizard
            // 
            this.tabctrlWizard.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabctrlWizard.Controls.Add(this.tabStart);
            this.tabctrlWizard.Controls.Add(this.tabVideo);
            this.tabctrlWizard.Controls.Add(this.tabAudio);
            this.tabctrlWizard.Controls.Add(this.tabFinish);
            this.tabctrlWizard.Location = new System.Drawing.Point(49, 737);
            this.tabctrlWizard.Name = "tabctrlWizard";
            this.tabctrlWizard.SelectedIndex = 0;
            this.tabctrlWizard.Size = new System.Drawing.Size(911, 49);
            this.tabctrlWizard.TabIndex = 0;
            this.tabctrlWizard.Visible = false;
            this.tabctrlWizard.SelectedIndexChanged += new System.EventHandler(this.tabctrlWizard_SelectedIndexChanged);
            // 
            // tabStart
            // 
            this.tabStart.Location = new System.Drawing.Point(4, 22);
            this.tabStart.Name = "tabStart";
            this.tabStart.Padding = new System.Windows.Forms.Padding(3);
            this.tabStart.Size = new System.Drawing.Size(903, 23);
            this.tabStart.TabIndex = 0;
            this.tabStart.Text = "Start";
            this.tabStart.UseVisualStyleBackColor = true;
            // 
            // tabVideo
            // 
            this.tabVideo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabVideo.Location = new System.Drawing.Point(4, 22);
            this.tabVideo.Name = "tabVideo";
            this.tabVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabVideo.Size = new System.Drawing.Size(903, 23);
            this.tabVideo.TabIndex = 1;
            this.tabVideo.Text = "Video";
            this.tabVideo.UseVisualStyleBackColor = true;
            // 
            // tabAudio
            // 
            this.tabAudio.Location = new System.Drawing.Point(4, 22);
            this.tabAudio.Name = "tabAudio";
            this.tabAudio.Size = new System.Drawing.Size(903, 23);
            this.tabAudio.TabIndex = 2;
            this.tabAudio.Text = "Audio";
            this.tabAudio.UseVisualStyleBackColor = true;
            // 
            // tabFinish
            // 
            this.tabFinish.Location = new System.Drawing.Point(4, 22);
            this.tabFinish.Name = "tabFinish";
            this.tabFinish.Size = new System.Drawing.Size(903, 23);
            this.tabFinish.TabIndex = 4;
            this.tabFinish.Text = "Finish";
            this.tabFinish.UseVisualStyleBackColor = true;
            // 
            // chkShowFirstPage
            // 
            this.chkShowFirstPage.AutoSize = true;
            this.chkShowFirstPage.BackColor = System.Drawing.Color.White;
            this.chkShowFirstPage.Location = new System.Drawing.Point(371, 468);
            this.chkShowFirstPage.Name = "chkShowFirstPage";
            this.chkShowFirstPage.Size = new System.Drawing.Size(173, 17);
            this.chkShowFirstPage.TabIndex = 3;
            this.chkShowFirstPage.Text = "Do not show this page in future";
            this.chkShowFirstPage.UseVisualStyleBackColor = false;
            this.chkShowFirstPage.CheckedChanged += new System.EventHandler(this.chkShowFirstPage_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::Smideo.Properties.Resources.s4;
            this.pictureBox1.Location = new System.Drawing.Point(13, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(332, 376);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.manageAudioPanel);
            this.groupBox4.Controls.Add(this.btnAudioSequenceMoveRight);
            this.groupBox4.Controls.Add(this.btnAudioSequenceMoveLeft);
            this.groupBox4.Controls.Add(this.btnDeleteFromAudioSequence);
            this.groupBox4.Controls.Add(this.btnNarrate);
            this.groupBox4.Controls.Add(this.btnPlayAudioSequence);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox4.Location = new System.Drawing.Point(3, 213);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(913, 176);
            this.groupBox4.TabIndex = 66;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Audio sequence";
            // 
            // manageAudioPanel
            // 
            this.manageAudioPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manageAudioPanel.AutoScroll = true;
            this.manageAudioPanel.Location = new System.Drawing.Point(7, 41);
            this.manageAudioPanel.Name = "manageAudioPanel";
            this.manageAudioPanel.Size = new System.Drawing.Size(895, 135);
            this.manageAudioPanel.TabIndex = 66;
            this.manageAudioPanel.TotalDuration = 0;
            // 
            // btnAudioSequenceMoveRight
            // 
            this.btnAudioSequenceMoveRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAudioSequenceMoveRight.Enabled = false;
            this.btnAudioSequenceMoveRight.FlatAppearance.BorderSize = 0;
            this.btnAudioSequenceMoveRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnAudioSequenceMoveRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnAudioSequenceMoveRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudioSequenceMoveRight.Image = global::Smideo.Properties.Resources.RightArrow;
            this.btnAudioSequenceMoveRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAudioSequenceMoveRight.Location = new System.Drawing.Point(133, 14);
            this.btnAudioSequenceMoveRight.Name = "btnAudioSequenceMoveRight";
            this.btnAudioSequenceMoveRight.Size = new System.Drawing.Size(23, 23);
            this.btnAudioSequenceMoveRight.TabIndex = 71;
            this.btnAudioSequenceMoveRight.Tag = "Play";
            this.btnAudioSequenceMoveRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAudioSequenceMoveRight, "Move track right");
            this.btnAudioSequenceMoveRight.UseVisualStyleBackColor = true;
            this.btnAudioSequenceMoveRight.Click += new System.EventHandler(this.btnAudioSequenceMoveRight_Click);
            // 
            // btnAudioSequenceMoveLeft
            // 
            this.btnAudioSequenceMoveLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAudioSequenceMoveLeft.Enabled = false;
            this.btnAudioSequenceMoveLeft.FlatAppearance.BorderSize = 0;
            this.btnAudioSequenceMoveLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnAudioSequenceMoveLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnAudioSequenceMoveLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudioSequenceMoveLeft.Image = global::Smideo.Properties.Resources.LeftArrow;
            this.btnAudioSequenceMoveLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAudioSequenceMoveLeft.Location = new System.Drawing.Point(102, 14);
            this.btnAudioSequenceMoveLeft.Name = "btnAudioSequenceMoveLeft";
            this.btnAudioSequenceMoveLeft.Size = new System.Drawing.Size(23, 23);
            this.btnAudioSequenceMoveLeft.TabIndex = 70;
            this.btnAudioSequenceMoveLeft.Tag = "Play";
            this.btnAudioSequenceMoveLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAudioSequenceMoveLeft, "Move track left");
            this.btnAudioSequenceMoveLeft.UseVisualStyleBackColor = true;
            this.btnAudioSequenceMoveLeft.Click += new System.EventHandler(this.btnAudioSequenceMoveLeft_Click);
            // 
            // btnDeleteFromAudioSequence
            // 
            this.btnDeleteFromAudioSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteFromAudioSequence.Enabled = false;
            this.btnDeleteFromAudioSequence.FlatAppearance.BorderSize = 0;
            this.btnDeleteFromAudioSequence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnDeleteFromAudioSequence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnDeleteFromAudioSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteFromAudioSequence.Image = global::Smideo.Properties.Resources.Delete;
            this.btnDeleteFromAudioSequence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteFromAudioSequence.Location = new System.Drawing.Point(71, 14);
            this.btnDeleteFromAudioSequence.Name = "btnDeleteFromAudioSequence";
            this.btnDeleteFromAudioSequence.Size = new System.Drawing.Size(23, 23);
            this.btnDeleteFromAudioSequence.TabIndex = 69;
            this.btnDeleteFromAudioSequence.Tag = "Play";
            this.btnDeleteFromAudioSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDeleteFromAudioSequence, "Delete audio track from sequence");
            this.btnDeleteFromAudioSequence.UseVisualStyleBackColor = true;
            this.btnDeleteFromAudioSequence.Click += new System.EventHandler(this.btnDeleteFromAudioSequence_Click);
            // 
            // btnNarrate
            // 
            this.btnNarrate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNarrate.FlatAppearance.BorderSize = 0;
            this.btnNarrate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnNarrate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnNarrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNarrate.Image = global::Smideo.Properties.Resources.Narrate;
            this.btnNarrate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNarrate.Location = new System.Drawing.Point(42, 14);
            this.btnNarrate.Name = "btnNarrate";
            this.btnNarrate.Size = new System.Drawing.Size(23, 23);
            this.btnNarrate.TabIndex = 68;
            this.btnNarrate.Tag = "";
            this.btnNarrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnNarrate, "Narrate you video");
            this.btnNarrate.UseVisualStyleBackColor = true;
            this.btnNarrate.Visible = false;
            this.btnNarrate.Click += new System.EventHandler(this.btnNarrate_Click);
            // 
            // btnPlayAudioSequence
            // 
            this.btnPlayAudioSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayAudioSequence.FlatAppearance.BorderSize = 0;
            this.btnPlayAudioSequence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnPlayAudioSequence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnPlayAudioSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayAudioSequence.Image = global::Smideo.Properties.Resources.Play;
            this.btnPlayAudioSequence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlayAudioSequence.Location = new System.Drawing.Point(12, 14);
            this.btnPlayAudioSequence.Name = "btnPlayAudioSequence";
            this.btnPlayAudioSequence.Size = new System.Drawing.Size(23, 23);
            this.btnPlayAudioSequence.TabIndex = 67;
            this.btnPlayAudioSequence.Tag = "Play";
            this.btnPlayAudioSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPlayAudioSequence.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnPlayAudioSequence, "Play audio ");
            this.btnPlayAudioSequence.UseVisualStyleBackColor = true;
            this.btnPlayAudioSequence.Click += new System.EventHandler(this.btnPlayAudioSequence_Click);
            // 
            // gbFade
            // 
            this.gbFade.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFade.BackColor = System.Drawing.Color.White;
            this.gbFade.Controls.Add(this.cbFadeOut);
            this.gbFade.Controls.Add(this.cbFadeIn);
            this.gbFade.Controls.Add(this.gbFadeIn);
            this.gbFade.Controls.Add(this.gbFadeOut);
            this.gbFade.Enabled = false;
            this.gbFade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gbFade.Location = new System.Drawing.Point(709, 3);
            this.gbFade.Name = "gbFade";
            this.gbFade.Size = new System.Drawing.Size(207, 204);
            this.gbFade.TabIndex = 62;
            this.gbFade.TabStop = false;
            this.gbFade.Text = "Audio effects";
            // 
            // cbFadeOut
            // 
            this.cbFadeOut.AutoSize = true;
            this.cbFadeOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFadeOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.cbFadeOut.Location = new System.Drawing.Point(20, 112);
            this.cbFadeOut.Name = "cbFadeOut";
            this.cbFadeOut.Size = new System.Drawing.Size(70, 17);
            this.cbFadeOut.TabIndex = 41;
            this.cbFadeOut.Text = "Fade Out";
            this.cbFadeOut.UseVisualStyleBackColor = true;
            this.cbFadeOut.CheckedChanged += new System.EventHandler(this.cbFadeOut_CheckedChanged);
            // 
            // cbFadeIn
            // 
            this.cbFadeIn.AutoSize = true;
            this.cbFadeIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFadeIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.cbFadeIn.Location = new System.Drawing.Point(20, 13);
            this.cbFadeIn.Name = "cbFadeIn";
            this.cbFadeIn.Size = new System.Drawing.Size(62, 17);
            this.cbFadeIn.TabIndex = 33;
            this.cbFadeIn.Text = "Fade In";
            this.cbFadeIn.UseVisualStyleBackColor = true;
            this.cbFadeIn.CheckedChanged += new System.EventHandler(this.cbFadeIn_CheckedChanged);
            // 
            // gbFadeIn
            // 
            this.gbFadeIn.Controls.Add(this.label14);
            this.gbFadeIn.Controls.Add(this.udFadeInDuration);
            this.gbFadeIn.Controls.Add(this.label15);
            this.gbFadeIn.Controls.Add(this.label16);
            this.gbFadeIn.Controls.Add(this.udFadeInLevel);
            this.gbFadeIn.Controls.Add(this.label17);
            this.gbFadeIn.Enabled = false;
            this.gbFadeIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbFadeIn.Location = new System.Drawing.Point(7, 17);
            this.gbFadeIn.Name = "gbFadeIn";
            this.gbFadeIn.Size = new System.Drawing.Size(192, 79);
            this.gbFadeIn.TabIndex = 34;
            this.gbFadeIn.TabStop = false;
            this.gbFadeIn.Text = "                      ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label14.Location = new System.Drawing.Point(128, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "seconds";
            // 
            // udFadeInDuration
            // 
            this.udFadeInDuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.udFadeInDuration.Location = new System.Drawing.Point(82, 13);
            this.udFadeInDuration.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udFadeInDuration.Name = "udFadeInDuration";
            this.udFadeInDuration.Size = new System.Drawing.Size(40, 20);
            this.udFadeInDuration.TabIndex = 36;
            this.udFadeInDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udFadeInDuration.ValueChanged += new System.EventHandler(this.udFadeInDuration_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label15.Location = new System.Drawing.Point(7, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "Duration:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label16.Location = new System.Drawing.Point(128, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 13);
            this.label16.TabIndex = 40;
            this.label16.Text = "%";
            // 
            // udFadeInLevel
            // 
            this.udFadeInLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.udFadeInLevel.Location = new System.Drawing.Point(82, 39);
            this.udFadeInLevel.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udFadeInLevel.Name = "udFadeInLevel";
            this.udFadeInLevel.Size = new System.Drawing.Size(40, 20);
            this.udFadeInLevel.TabIndex = 39;
            this.udFadeInLevel.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.udFadeInLevel.ValueChanged += new System.EventHandler(this.udFadeInLevel_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label17.Location = new System.Drawing.Point(7, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 13);
            this.label17.TabIndex = 38;
            this.label17.Text = "Starting level:";
            // 
            // gbFadeOut
            // 
            this.gbFadeOut.Controls.Add(this.label18);
            this.gbFadeOut.Controls.Add(this.udFadeOutDuration);
            this.gbFadeOut.Controls.Add(this.label19);
            this.gbFadeOut.Controls.Add(this.label21);
            this.gbFadeOut.Controls.Add(this.udFadeOutLevel);
            this.gbFadeOut.Controls.Add(this.label22);
            this.gbFadeOut.Enabled = false;
            this.gbFadeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbFadeOut.Location = new System.Drawing.Point(6, 116);
            this.gbFadeOut.Name = "gbFadeOut";
            this.gbFadeOut.Size = new System.Drawing.Size(192, 79);
            this.gbFadeOut.TabIndex = 42;
            this.gbFadeOut.TabStop = false;
            this.gbFadeOut.Text = "                        ";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label18.Location = new System.Drawing.Point(127, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 13);
            this.label18.TabIndex = 45;
            this.label18.Text = "seconds";
            // 
            // udFadeOutDuration
            // 
            this.udFadeOutDuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.udFadeOutDuration.Location = new System.Drawing.Point(81, 13);
            this.udFadeOutDuration.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udFadeOutDuration.Name = "udFadeOutDuration";
            this.udFadeOutDuration.Size = new System.Drawing.Size(40, 20);
            this.udFadeOutDuration.TabIndex = 44;
            this.udFadeOutDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udFadeOutDuration.ValueChanged += new System.EventHandler(this.udFadeOutDuration_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label19.Location = new System.Drawing.Point(10, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 43;
            this.label19.Text = "Duration:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label21.Location = new System.Drawing.Point(127, 46);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(15, 13);
            this.label21.TabIndex = 48;
            this.label21.Text = "%";
            // 
            // udFadeOutLevel
            // 
            this.udFadeOutLevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.udFadeOutLevel.Location = new System.Drawing.Point(81, 39);
            this.udFadeOutLevel.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udFadeOutLevel.Name = "udFadeOutLevel";
            this.udFadeOutLevel.Size = new System.Drawing.Size(40, 20);
            this.udFadeOutLevel.TabIndex = 47;
            this.udFadeOutLevel.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.udFadeOutLevel.ValueChanged += new System.EventHandler(this.udFadeOutLevel_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label22.Location = new System.Drawing.Point(10, 46);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "Ending level:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.pictureBoxPlay);
            this.groupBox3.Controls.Add(this.pictureBoxUseAudio);
            this.groupBox3.Controls.Add(this.commandLinkAddMusicToSmideo);
            this.groupBox3.Controls.Add(this.commandLinkTestMusic);
            this.groupBox3.Controls.Add(this.pictureBoxAddAudio);
            this.groupBox3.Controls.Add(this.commandLinkAddMoreAudioFiles);
            this.groupBox3.Controls.Add(this.btnPlaySelectedAudio);
            this.groupBox3.Controls.Add(this.tvAudioContent);
            this.groupBox3.Controls.Add(this.btnAddCustomAudio);
            this.groupBox3.Controls.Add(this.btnDeleteCustomAudio);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(681, 204);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Content";
            // 
            // pictureBoxPlay
            // 
            this.pictureBoxPlay.BackColor = System.Drawing.Color.White;
            this.pictureBoxPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPlay.Enabled = false;
            this.pictureBoxPlay.Image = global::Smideo.Properties.Resources.Play1Hot_64;
            this.pictureBoxPlay.Location = new System.Drawing.Point(381, 9);
            this.pictureBoxPlay.Name = "pictureBoxPlay";
            this.pictureBoxPlay.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxPlay.TabIndex = 91;
            this.pictureBoxPlay.TabStop = false;
            this.pictureBoxPlay.Click += new System.EventHandler(this.btnPlaySelectedAudio_Click);
            // 
            // pictureBoxUseAudio
            // 
            this.pictureBoxUseAudio.BackColor = System.Drawing.Color.White;
            this.pictureBoxUseAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxUseAudio.Enabled = false;
            this.pictureBoxUseAudio.Image = global::Smideo.Properties.Resources.Tick_64;
            this.pictureBoxUseAudio.Location = new System.Drawing.Point(381, 134);
            this.pictureBoxUseAudio.Name = "pictureBoxUseAudio";
            this.pictureBoxUseAudio.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxUseAudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUseAudio.TabIndex = 91;
            this.pictureBoxUseAudio.TabStop = false;
            this.pictureBoxUseAudio.Click += new System.EventHandler(this.commandLinkAddMusicToSmideo_Click);
            // 
            // commandLinkAddMusicToSmideo
            // 
            this.commandLinkAddMusicToSmideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkAddMusicToSmideo.BackColor = System.Drawing.Color.White;
            this.commandLinkAddMusicToSmideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkAddMusicToSmideo.Description = "";
            this.commandLinkAddMusicToSmideo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkAddMusicToSmideo.Location = new System.Drawing.Point(451, 139);
            this.commandLinkAddMusicToSmideo.Name = "commandLinkAddMusicToSmideo";
            this.commandLinkAddMusicToSmideo.Size = new System.Drawing.Size(224, 59);
            this.commandLinkAddMusicToSmideo.TabIndex = 89;
            this.commandLinkAddMusicToSmideo.TabStop = false;
            this.commandLinkAddMusicToSmideo.Text = "Use File";
            this.commandLinkAddMusicToSmideo.UseVisualStyleBackColor = false;
            this.commandLinkAddMusicToSmideo.Click += new System.EventHandler(this.commandLinkAddMusicToSmideo_Click);
            // 
            // commandLinkTestMusic
            // 
            this.commandLinkTestMusic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkTestMusic.BackColor = System.Drawing.Color.White;
            this.commandLinkTestMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkTestMusic.Description = "Test Selected Music";
            this.commandLinkTestMusic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkTestMusic.Location = new System.Drawing.Point(451, 11);
            this.commandLinkTestMusic.Name = "commandLinkTestMusic";
            this.commandLinkTestMusic.Size = new System.Drawing.Size(224, 60);
            this.commandLinkTestMusic.TabIndex = 88;
            this.commandLinkTestMusic.TabStop = false;
            this.commandLinkTestMusic.Text = "Play";
            this.commandLinkTestMusic.UseVisualStyleBackColor = false;
            this.commandLinkTestMusic.Click += new System.EventHandler(this.btnPlaySelectedAudio_Click);
            // 
            // pictureBoxAddAudio
            // 
            this.pictureBoxAddAudio.BackColor = System.Drawing.Color.White;
            this.pictureBoxAddAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAddAudio.Image = global::Smideo.Properties.Resources.Plus_64;
            this.pictureBoxAddAudio.Location = new System.Drawing.Point(381, 71);
            this.pictureBoxAddAudio.Name = "pictureBoxAddAudio";
            this.pictureBoxAddAudio.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxAddAudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxAddAudio.TabIndex = 90;
            this.pictureBoxAddAudio.TabStop = false;
            this.pictureBoxAddAudio.Click += new System.EventHandler(this.commandLinkAddMoreAudioFiles_Click);
            // 
            // commandLinkAddMoreAudioFiles
            // 
            this.commandLinkAddMoreAudioFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkAddMoreAudioFiles.BackColor = System.Drawing.Color.White;
            this.commandLinkAddMoreAudioFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkAddMoreAudioFiles.Description = "Add more audio files to your library";
            this.commandLinkAddMoreAudioFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkAddMoreAudioFiles.Location = new System.Drawing.Point(451, 77);
            this.commandLinkAddMoreAudioFiles.Name = "commandLinkAddMoreAudioFiles";
            this.commandLinkAddMoreAudioFiles.Size = new System.Drawing.Size(224, 56);
            this.commandLinkAddMoreAudioFiles.TabIndex = 87;
            this.commandLinkAddMoreAudioFiles.TabStop = false;
            this.commandLinkAddMoreAudioFiles.Text = "Add Files";
            this.commandLinkAddMoreAudioFiles.UseVisualStyleBackColor = false;
            this.commandLinkAddMoreAudioFiles.Click += new System.EventHandler(this.commandLinkAddMoreAudioFiles_Click);
            // 
            // btnPlaySelectedAudio
            // 
            this.btnPlaySelectedAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlaySelectedAudio.Enabled = false;
            this.btnPlaySelectedAudio.Image = global::Smideo.Properties.Resources.Play;
            this.btnPlaySelectedAudio.Location = new System.Drawing.Point(657, 6);
            this.btnPlaySelectedAudio.Name = "btnPlaySelectedAudio";
            this.btnPlaySelectedAudio.Size = new System.Drawing.Size(24, 24);
            this.btnPlaySelectedAudio.TabIndex = 5;
            this.btnPlaySelectedAudio.Tag = "Play";
            this.btnPlaySelectedAudio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnPlaySelectedAudio, "Play selected audio");
            this.btnPlaySelectedAudio.UseVisualStyleBackColor = true;
            this.btnPlaySelectedAudio.Visible = false;
            this.btnPlaySelectedAudio.Click += new System.EventHandler(this.btnPlaySelectedAudio_Click);
            // 
            // tvAudioContent
            // 
            this.tvAudioContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvAudioContent.HideSelection = false;
            this.tvAudioContent.ImageIndex = 0;
            this.tvAudioContent.ImageList = this.ilSmall;
            this.tvAudioContent.Location = new System.Drawing.Point(6, 19);
            this.tvAudioContent.Name = "tvAudioContent";
            this.tvAudioContent.SelectedImageIndex = 0;
            this.tvAudioContent.ShowNodeToolTips = true;
            this.tvAudioContent.Size = new System.Drawing.Size(357, 176);
            this.tvAudioContent.TabIndex = 4;
            this.tvAudioContent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAudioContent_AfterSelect);
            this.tvAudioContent.DoubleClick += new System.EventHandler(this.tvAudioContent_DoubleClick);
            this.tvAudioContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvAudioContent_MouseDown);
            this.tvAudioContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvAudioContent_MouseMove);
            // 
            // ilSmall
            // 
            this.ilSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmall.ImageStream")));
            this.ilSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmall.Images.SetKeyName(0, "AudioFolder.png");
            this.ilSmall.Images.SetKeyName(1, "AudioFile.png");
            // 
            // btnAddCustomAudio
            // 
            this.btnAddCustomAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCustomAudio.Image = global::Smideo.Properties.Resources.AddAudio;
            this.btnAddCustomAudio.Location = new System.Drawing.Point(657, 26);
            this.btnAddCustomAudio.Name = "btnAddCustomAudio";
            this.btnAddCustomAudio.Size = new System.Drawing.Size(24, 24);
            this.btnAddCustomAudio.TabIndex = 2;
            this.btnAddCustomAudio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAddCustomAudio, "Add custom audio track");
            this.btnAddCustomAudio.UseVisualStyleBackColor = true;
            this.btnAddCustomAudio.Visible = false;
            // 
            // btnDeleteCustomAudio
            // 
            this.btnDeleteCustomAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteCustomAudio.Image = global::Smideo.Properties.Resources.Delete;
            this.btnDeleteCustomAudio.Location = new System.Drawing.Point(657, 49);
            this.btnDeleteCustomAudio.Name = "btnDeleteCustomAudio";
            this.btnDeleteCustomAudio.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteCustomAudio.TabIndex = 3;
            this.btnDeleteCustomAudio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDeleteCustomAudio, "Remove custom audio track");
            this.btnDeleteCustomAudio.UseVisualStyleBackColor = true;
            this.btnDeleteCustomAudio.Visible = false;
            this.btnDeleteCustomAudio.Click += new System.EventHandler(this.btnDeleteCustomAudio_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.buttonZufall);
            this.groupBox1.Controls.Add(this.buttonAlle);
            this.groupBox1.Controls.Add(this.labelDoubleClick);
            this.groupBox1.Controls.Add(this.toolboxContent);
            this.groupBox1.Controls.Add(this.btnAddContent);
            this.groupBox1.Controls.Add(this.btnDeleteContent);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 459);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Content";
            // 
            // buttonZufall
            // 
            this.buttonZufall.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonZufall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonZufall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonZufall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZufall.Location = new System.Drawing.Point(103, 430);
            this.buttonZufall.Name = "buttonZufall";
            this.buttonZufall.Size = new System.Drawing.Size(91, 23);
            this.buttonZufall.TabIndex = 7;
            this.buttonZufall.Text = "Zufall";
            this.buttonZufall.UseVisualStyleBackColor = true;
            this.buttonZufall.Click += new System.EventHandler(this.buttonZufall_Click);
            // 
            // buttonAlle
            // 
            this.buttonAlle.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonAlle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonAlle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonAlle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAlle.Location = new System.Drawing.Point(6, 430);
            this.buttonAlle.Name = "buttonAlle";
            this.buttonAlle.Size = new System.Drawing.Size(91, 23);
            this.buttonAlle.TabIndex = 6;
            this.buttonAlle.Text = "Alle";
            this.buttonAlle.UseVisualStyleBackColor = true;
            this.buttonAlle.Click += new System.EventHandler(this.buttonAlle_Click);
            // 
            // labelDoubleClick
            // 
            this.labelDoubleClick.AutoSize = true;
            this.labelDoubleClick.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDoubleClick.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDoubleClick.Location = new System.Drawing.Point(6, 23);
            this.labelDoubleClick.Name = "labelDoubleClick";
            this.labelDoubleClick.Size = new System.Drawing.Size(143, 16);
            this.labelDoubleClick.TabIndex = 5;
            this.labelDoubleClick.Text = "Double-Click these ...";
            // 
            // toolboxContent
            // 
            this.toolboxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolboxContent.AutoScroll = true;
            this.toolboxContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolboxContent.Location = new System.Drawing.Point(6, 52);
            this.toolboxContent.Name = "toolboxContent";
            this.toolboxContent.Size = new System.Drawing.Size(188, 375);
            this.toolboxContent.TabIndex = 4;
            this.toolboxContent.ItemSelected += new Smideo.ToolboxEventHandler(this.toolboxContent_ItemSelected);
            this.toolboxContent.ItemPressed += new Smideo.ToolboxEventHandler(this.toolboxContent_ItemPressed);
            this.toolboxContent.ItemDraged += new Smideo.ToolboxEventHandler(this.toolboxContent_ItemDraged);
            // 
            // btnAddContent
            // 
            this.btnAddContent.Image = global::Smideo.Properties.Resources.AddContent;
            this.btnAddContent.Location = new System.Drawing.Point(170, 19);
            this.btnAddContent.Name = "btnAddContent";
            this.btnAddContent.Size = new System.Drawing.Size(24, 24);
            this.btnAddContent.TabIndex = 2;
            this.btnAddContent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAddContent, "Add content");
            this.btnAddContent.UseVisualStyleBackColor = true;
            this.btnAddContent.Visible = false;
            this.btnAddContent.Click += new System.EventHandler(this.btnAddContent_Click);
            // 
            // btnDeleteContent
            // 
            this.btnDeleteContent.Enabled = false;
            this.btnDeleteContent.Image = global::Smideo.Properties.Resources.Delete;
            this.btnDeleteContent.Location = new System.Drawing.Point(140, 19);
            this.btnDeleteContent.Name = "btnDeleteContent";
            this.btnDeleteContent.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteContent.TabIndex = 3;
            this.btnDeleteContent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnDeleteContent, "Remove content");
            this.btnDeleteContent.UseVisualStyleBackColor = true;
            this.btnDeleteContent.Visible = false;
            this.btnDeleteContent.Click += new System.EventHandler(this.btnDeleteContent_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.labelUseDragDrop);
            this.groupBox2.Controls.Add(this.pnStatus);
            this.groupBox2.Controls.Add(this.btnDeleteFromVideoSequence);
            this.groupBox2.Controls.Add(this.btnVideoSequenceMoveLeft);
            this.groupBox2.Controls.Add(this.btnVideoSequenceMoveRight);
            this.groupBox2.Controls.Add(this.PlayContentPanel);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox2.Location = new System.Drawing.Point(206, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 456);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Video sequence";
            // 
            // labelUseDragDrop
            // 
            this.labelUseDragDrop.AutoSize = true;
            this.labelUseDragDrop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUseDragDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelUseDragDrop.Location = new System.Drawing.Point(181, 23);
            this.labelUseDragDrop.Name = "labelUseDragDrop";
            this.labelUseDragDrop.Size = new System.Drawing.Size(174, 16);
            this.labelUseDragDrop.TabIndex = 31;
            this.labelUseDragDrop.Text = "... or use drag and drop ...";
            // 
            // pnStatus
            // 
            this.pnStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnStatus.Controls.Add(this.btnCancelAdding);
            this.pnStatus.Controls.Add(this.pictureBox4);
            this.pnStatus.Controls.Add(this.lbVSAddStatus);
            this.pnStatus.Location = new System.Drawing.Point(42, 141);
            this.pnStatus.Name = "pnStatus";
            this.pnStatus.Size = new System.Drawing.Size(260, 119);
            this.pnStatus.TabIndex = 30;
            this.pnStatus.Visible = false;
            // 
            // btnCancelAdding
            // 
            this.btnCancelAdding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelAdding.Location = new System.Drawing.Point(92, 77);
            this.btnCancelAdding.Name = "btnCancelAdding";
            this.btnCancelAdding.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAdding.TabIndex = 2;
            this.btnCancelAdding.Text = "Cancel";
            this.btnCancelAdding.UseVisualStyleBackColor = true;
            this.btnCancelAdding.Click += new System.EventHandler(this.btnCancelAdding_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Smideo.Properties.Resources.status_anim;
            this.pictureBox4.Location = new System.Drawing.Point(42, 47);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(177, 15);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // lbVSAddStatus
            // 
            this.lbVSAddStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lbVSAddStatus.Location = new System.Drawing.Point(3, 25);
            this.lbVSAddStatus.Name = "lbVSAddStatus";
            this.lbVSAddStatus.Size = new System.Drawing.Size(252, 13);
            this.lbVSAddStatus.TabIndex = 0;
            this.lbVSAddStatus.Text = "Adding content...";
            this.lbVSAddStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDeleteFromVideoSequence
            // 
            this.btnDeleteFromVideoSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteFromVideoSequence.Enabled = false;
            this.btnDeleteFromVideoSequence.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDeleteFromVideoSequence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnDeleteFromVideoSequence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnDeleteFromVideoSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteFromVideoSequence.Image = global::Smideo.Properties.Resources.Delete;
            this.btnDeleteFromVideoSequence.Location = new System.Drawing.Point(6, 19);
            this.btnDeleteFromVideoSequence.Name = "btnDeleteFromVideoSequence";
            this.btnDeleteFromVideoSequence.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteFromVideoSequence.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnDeleteFromVideoSequence, "Remove selected item from sequence");
            this.btnDeleteFromVideoSequence.UseVisualStyleBackColor = true;
            this.btnDeleteFromVideoSequence.Click += new System.EventHandler(this.btnDeleteFromVideoSequence_Click);
            // 
            // btnVideoSequenceMoveLeft
            // 
            this.btnVideoSequenceMoveLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVideoSequenceMoveLeft.Enabled = false;
            this.btnVideoSequenceMoveLeft.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnVideoSequenceMoveLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnVideoSequenceMoveLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnVideoSequenceMoveLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVideoSequenceMoveLeft.Image = global::Smideo.Properties.Resources.LeftArrow;
            this.btnVideoSequenceMoveLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVideoSequenceMoveLeft.Location = new System.Drawing.Point(46, 19);
            this.btnVideoSequenceMoveLeft.Name = "btnVideoSequenceMoveLeft";
            this.btnVideoSequenceMoveLeft.Size = new System.Drawing.Size(24, 24);
            this.btnVideoSequenceMoveLeft.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnVideoSequenceMoveLeft, "Move selected item left");
            this.btnVideoSequenceMoveLeft.UseVisualStyleBackColor = true;
            this.btnVideoSequenceMoveLeft.Click += new System.EventHandler(this.btnVideoSequenceMoveLeft_Click);
            // 
            // btnVideoSequenceMoveRight
            // 
            this.btnVideoSequenceMoveRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVideoSequenceMoveRight.Enabled = false;
            this.btnVideoSequenceMoveRight.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnVideoSequenceMoveRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnVideoSequenceMoveRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnVideoSequenceMoveRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVideoSequenceMoveRight.Image = global::Smideo.Properties.Resources.RightArrow;
            this.btnVideoSequenceMoveRight.Location = new System.Drawing.Point(76, 19);
            this.btnVideoSequenceMoveRight.Name = "btnVideoSequenceMoveRight";
            this.btnVideoSequenceMoveRight.Size = new System.Drawing.Size(24, 24);
            this.btnVideoSequenceMoveRight.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnVideoSequenceMoveRight, "Move selected item right");
            this.btnVideoSequenceMoveRight.UseVisualStyleBackColor = true;
            this.btnVideoSequenceMoveRight.Click += new System.EventHandler(this.btnVideoSequenceMoveRight_Click);
            // 
            // PlayContentPanel
            // 
            this.PlayContentPanel.AllowDrop = true;
            this.PlayContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PlayContentPanel.AutoScroll = true;
            this.PlayContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PlayContentPanel.DragItem = null;
            this.PlayContentPanel.ItemBackColor = System.Drawing.Color.Gainsboro;
            this.PlayContentPanel.ItemOverBackColor = System.Drawing.Color.Wheat;
            this.PlayContentPanel.Location = new System.Drawing.Point(6, 49);
            this.PlayContentPanel.Name = "PlayContentPanel";
            this.PlayContentPanel.SelectedItem = null;
            this.PlayContentPanel.SelectedItemBackColor = System.Drawing.Color.DarkOrange;
            this.PlayContentPanel.Size = new System.Drawing.Size(483, 401);
            this.PlayContentPanel.TabIndex = 7;
            this.PlayContentPanel.ItemSelectionChanged += new GaldaDex.Controls.PlayContentPanel.PlayContentPanelEventHandler(this.PlayContentPanel_ItemSelectionChanged);
            this.PlayContentPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.PlayContentPanel_DragDrop);
            this.PlayContentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlayContentPanel_MouseMove);
            // 
            // gbContentProperties
            // 
            this.gbContentProperties.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbContentProperties.BackColor = System.Drawing.Color.White;
            this.gbContentProperties.Controls.Add(this.gbPicturePreview);
            this.gbContentProperties.Controls.Add(this.gbContentTitle);
            this.gbContentProperties.Controls.Add(this.labelHelpSequence);
            this.gbContentProperties.Controls.Add(this.gbVideoPreview);
            this.gbContentProperties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gbContentProperties.Location = new System.Drawing.Point(710, 0);
            this.gbContentProperties.Name = "gbContentProperties";
            this.gbContentProperties.Size = new System.Drawing.Size(212, 459);
            this.gbContentProperties.TabIndex = 12;
            this.gbContentProperties.TabStop = false;
            this.gbContentProperties.Text = "Properties";
            // 
            // gbPicturePreview
            // 
            this.gbPicturePreview.Controls.Add(this.buttonticksmall);
            this.gbPicturePreview.Controls.Add(this.buttonSecondsAll);
            this.gbPicturePreview.Controls.Add(this.lbPicturePreview2);
            this.gbPicturePreview.Controls.Add(this.nudPictureContentTimeToShow);
            this.gbPicturePreview.Controls.Add(this.lbPicturePreview1);
            this.gbPicturePreview.Controls.Add(this.pbPictureContentPreview);
            this.gbPicturePreview.Location = new System.Drawing.Point(3, 14);
            this.gbPicturePreview.Name = "gbPicturePreview";
            this.gbPicturePreview.Size = new System.Drawing.Size(200, 214);
            this.gbPicturePreview.TabIndex = 13;
            this.gbPicturePreview.TabStop = false;
            this.gbPicturePreview.Text = "Preview";
            this.gbPicturePreview.Visible = false;
            // 
            // buttonticksmall
            // 
            this.buttonticksmall.FlatAppearance.BorderSize = 0;
            this.buttonticksmall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonticksmall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonticksmall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonticksmall.Image = global::Smideo.Properties.Resources.tick16;
            this.buttonticksmall.Location = new System.Drawing.Point(179, 162);
            this.buttonticksmall.Name = "buttonticksmall";
            this.buttonticksmall.Size = new System.Drawing.Size(17, 21);
            this.buttonticksmall.TabIndex = 32;
            this.buttonticksmall.UseVisualStyleBackColor = true;
            this.buttonticksmall.Visible = false;
            this.buttonticksmall.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonSecondsAll
            // 
            this.buttonSecondsAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonSecondsAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonSecondsAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonSecondsAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSecondsAll.Location = new System.Drawing.Point(9, 184);
            this.buttonSecondsAll.Name = "buttonSecondsAll";
            this.buttonSecondsAll.Size = new System.Drawing.Size(181, 23);
            this.buttonSecondsAll.TabIndex = 17;
            this.buttonSecondsAll.Text = "Show all pictures this long";
            this.buttonSecondsAll.UseVisualStyleBackColor = true;
            this.buttonSecondsAll.Click += new System.EventHandler(this.buttonSecondsAll_Click);
            // 
            // lbPicturePreview2
            // 
            this.lbPicturePreview2.AutoSize = true;
            this.lbPicturePreview2.Location = new System.Drawing.Point(148, 166);
            this.lbPicturePreview2.Name = "lbPicturePreview2";
            this.lbPicturePreview2.Size = new System.Drawing.Size(27, 13);
            this.lbPicturePreview2.TabIndex = 16;
            this.lbPicturePreview2.Text = "sec.";
            // 
            // nudPictureContentTimeToShow
            // 
            this.nudPictureContentTimeToShow.Location = new System.Drawing.Point(96, 163);
            this.nudPictureContentTimeToShow.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudPictureContentTimeToShow.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPictureContentTimeToShow.Name = "nudPictureContentTimeToShow";
            this.nudPictureContentTimeToShow.Size = new System.Drawing.Size(46, 20);
            this.nudPictureContentTimeToShow.TabIndex = 15;
            this.nudPictureContentTimeToShow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPictureContentTimeToShow.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPictureContentTimeToShow.ValueChanged += new System.EventHandler(this.nudPictureContentTimeToShow_ValueChanged);
            // 
            // lbPicturePreview1
            // 
            this.lbPicturePreview1.AutoSize = true;
            this.lbPicturePreview1.Location = new System.Drawing.Point(15, 166);
            this.lbPicturePreview1.Name = "lbPicturePreview1";
            this.lbPicturePreview1.Size = new System.Drawing.Size(75, 13);
            this.lbPicturePreview1.TabIndex = 14;
            this.lbPicturePreview1.Text = "Show picture: ";
            // 
            // pbPictureContentPreview
            // 
            this.pbPictureContentPreview.Location = new System.Drawing.Point(6, 19);
            this.pbPictureContentPreview.Name = "pbPictureContentPreview";
            this.pbPictureContentPreview.Size = new System.Drawing.Size(187, 141);
            this.pbPictureContentPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPictureContentPreview.TabIndex = 0;
            this.pbPictureContentPreview.TabStop = false;
            // 
            // gbContentTitle
            // 
            this.gbContentTitle.Controls.Add(this.buttonSubtitlePrefs);
            this.gbContentTitle.Controls.Add(this.buttonTitlePrefs);
            this.gbContentTitle.Controls.Add(this.txtContentSubTitle);
            this.gbContentTitle.Controls.Add(this.label4);
            this.gbContentTitle.Controls.Add(this.txtContentTitle);
            this.gbContentTitle.Controls.Add(this.label3);
            this.gbContentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gbContentTitle.Location = new System.Drawing.Point(2, 234);
            this.gbContentTitle.Name = "gbContentTitle";
            this.gbContentTitle.Size = new System.Drawing.Size(208, 157);
            this.gbContentTitle.TabIndex = 22;
            this.gbContentTitle.TabStop = false;
            this.gbContentTitle.Text = "Text overlay";
            this.gbContentTitle.Visible = false;
            // 
            // buttonSubtitlePrefs
            // 
            this.buttonSubtitlePrefs.FlatAppearance.BorderSize = 0;
            this.buttonSubtitlePrefs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonSubtitlePrefs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonSubtitlePrefs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSubtitlePrefs.Image = global::Smideo.Properties.Resources.advancedsettings;
            this.buttonSubtitlePrefs.Location = new System.Drawing.Point(185, 77);
            this.buttonSubtitlePrefs.Name = "buttonSubtitlePrefs";
            this.buttonSubtitlePrefs.Size = new System.Drawing.Size(17, 21);
            this.buttonSubtitlePrefs.TabIndex = 32;
            this.buttonSubtitlePrefs.UseVisualStyleBackColor = true;
            this.buttonSubtitlePrefs.Click += new System.EventHandler(this.buttonSubtitlePrefs_Click);
            // 
            // buttonTitlePrefs
            // 
            this.buttonTitlePrefs.FlatAppearance.BorderSize = 0;
            this.buttonTitlePrefs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.buttonTitlePrefs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.buttonTitlePrefs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTitlePrefs.Image = global::Smideo.Properties.Resources.advancedsettings;
            this.buttonTitlePrefs.Location = new System.Drawing.Point(185, 10);
            this.buttonTitlePrefs.Name = "buttonTitlePrefs";
            this.buttonTitlePrefs.Size = new System.Drawing.Size(17, 21);
            this.buttonTitlePrefs.TabIndex = 31;
            this.buttonTitlePrefs.UseVisualStyleBackColor = true;
            this.buttonTitlePrefs.Click += new System.EventHandler(this.buttonTitlePrefs_Click);
            // 
            // txtContentSubTitle
            // 
            this.txtContentSubTitle.Location = new System.Drawing.Point(3, 100);
            this.txtContentSubTitle.Multiline = true;
            this.txtContentSubTitle.Name = "txtContentSubTitle";
            this.txtContentSubTitle.Size = new System.Drawing.Size(199, 51);
            this.txtContentSubTitle.TabIndex = 26;
            this.txtContentSubTitle.TextChanged += new System.EventHandler(this.txtContentSubTitle_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(4, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Sub title:";
            // 
            // txtContentTitle
            // 
            this.txtContentTitle.Location = new System.Drawing.Point(4, 35);
            this.txtContentTitle.Multiline = true;
            this.txtContentTitle.Name = "txtContentTitle";
            this.txtContentTitle.Size = new System.Drawing.Size(198, 36);
            this.txtContentTitle.TabIndex = 24;
            this.txtContentTitle.TextChanged += new System.EventHandler(this.txtContentTitle_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Title:";
            // 
            // labelHelpSequence
            // 
            this.labelHelpSequence.AutoSize = true;
            this.labelHelpSequence.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelpSequence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelHelpSequence.Location = new System.Drawing.Point(4, 395);
            this.labelHelpSequence.MaximumSize = new System.Drawing.Size(205, 0);
            this.labelHelpSequence.Name = "labelHelpSequence";
            this.labelHelpSequence.Size = new System.Drawing.Size(195, 32);
            this.labelHelpSequence.TabIndex = 23;
            this.labelHelpSequence.Text = "Just add and sort your media or texts.";
            // 
            // gbVideoPreview
            // 
            this.gbVideoPreview.Controls.Add(this.checkBoxUseTheAudio);
            this.gbVideoPreview.Controls.Add(this.checkBox2);
            this.gbVideoPreview.Controls.Add(this.axWMP);
            this.gbVideoPreview.Controls.Add(this.lbVideoContentLength);
            this.gbVideoPreview.Controls.Add(this.label8);
            this.gbVideoPreview.Controls.Add(this.trackBarVideoContentLength);
            this.gbVideoPreview.Controls.Add(this.lbVideoContentStart);
            this.gbVideoPreview.Controls.Add(this.label5);
            this.gbVideoPreview.Controls.Add(this.trackBarVideoContentStart);
            this.gbVideoPreview.Controls.Add(this.btnPlayVideoContent);
            this.gbVideoPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gbVideoPreview.Location = new System.Drawing.Point(3, 17);
            this.gbVideoPreview.Name = "gbVideoPreview";
            this.gbVideoPreview.Size = new System.Drawing.Size(200, 211);
            this.gbVideoPreview.TabIndex = 13;
            this.gbVideoPreview.TabStop = false;
            this.gbVideoPreview.Text = "Preview";
            this.gbVideoPreview.Visible = false;
            // 
            // checkBoxUseTheAudio
            // 
            this.checkBoxUseTheAudio.AutoSize = true;
            this.checkBoxUseTheAudio.Location = new System.Drawing.Point(11, 121);
            this.checkBoxUseTheAudio.Name = "checkBoxUseTheAudio";
            this.checkBoxUseTheAudio.Size = new System.Drawing.Size(117, 17);
            this.checkBoxUseTheAudio.TabIndex = 23;
            this.checkBoxUseTheAudio.Text = "Use Audio of Video";
            this.checkBoxUseTheAudio.UseVisualStyleBackColor = true;
            this.checkBoxUseTheAudio.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoEllipsis = true;
            this.checkBox2.Location = new System.Drawing.Point(7, 211);
            this.checkBox2.MaximumSize = new System.Drawing.Size(185, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(185, 0);
            this.checkBox2.TabIndex = 22;
            this.checkBox2.Text = "Use Audio over background audio ccccccc";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // axWMP
            // 
            this.axWMP.Enabled = true;
            this.axWMP.Location = new System.Drawing.Point(35, 14);
            this.axWMP.Name = "axWMP";
            this.axWMP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWMP.OcxState")));
            this.axWMP.Size = new System.Drawing.Size(131, 100);
            this.axWMP.TabIndex = 14;
            // 
            // lbVideoContentLength
            // 
            this.lbVideoContentLength.AutoSize = true;
            this.lbVideoContentLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lbVideoContentLength.Location = new System.Drawing.Point(146, 185);
            this.lbVideoContentLength.Name = "lbVideoContentLength";
            this.lbVideoContentLength.Size = new System.Drawing.Size(42, 13);
            this.lbVideoContentLength.TabIndex = 21;
            this.lbVideoContentLength.Text = "OO:OO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label8.Location = new System.Drawing.Point(4, 185);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Lenght:";
            // 
            // trackBarVideoContentLength
            // 
            this.trackBarVideoContentLength.AutoSize = false;
            this.trackBarVideoContentLength.BackColor = System.Drawing.Color.White;
            this.trackBarVideoContentLength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarVideoContentLength.Location = new System.Drawing.Point(49, 178);
            this.trackBarVideoContentLength.Maximum = 100;
            this.trackBarVideoContentLength.Name = "trackBarVideoContentLength";
            this.trackBarVideoContentLength.Size = new System.Drawing.Size(93, 26);
            this.trackBarVideoContentLength.TabIndex = 20;
            this.trackBarVideoContentLength.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.trackBarVideoContentLength, "Set Length of video chunk");
            this.trackBarVideoContentLength.Scroll += new System.EventHandler(this.trackBarVideoContentLength_Scroll);
            // 
            // lbVideoContentStart
            // 
            this.lbVideoContentStart.AutoSize = true;
            this.lbVideoContentStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lbVideoContentStart.Location = new System.Drawing.Point(146, 153);
            this.lbVideoContentStart.Name = "lbVideoContentStart";
            this.lbVideoContentStart.Size = new System.Drawing.Size(42, 13);
            this.lbVideoContentStart.TabIndex = 18;
            this.lbVideoContentStart.Text = "OO:OO";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(4, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Start:";
            // 
            // trackBarVideoContentStart
            // 
            this.trackBarVideoContentStart.AutoSize = false;
            this.trackBarVideoContentStart.BackColor = System.Drawing.Color.White;
            this.trackBarVideoContentStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarVideoContentStart.Location = new System.Drawing.Point(49, 146);
            this.trackBarVideoContentStart.Maximum = 100;
            this.trackBarVideoContentStart.Name = "trackBarVideoContentStart";
            this.trackBarVideoContentStart.Size = new System.Drawing.Size(93, 26);
            this.trackBarVideoContentStart.TabIndex = 17;
            this.trackBarVideoContentStart.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.trackBarVideoContentStart, "Set start position for video chunk");
            this.trackBarVideoContentStart.Scroll += new System.EventHandler(this.trackBarVideoContentStart_Scroll);
            // 
            // btnPlayVideoContent
            // 
            this.btnPlayVideoContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayVideoContent.FlatAppearance.BorderSize = 0;
            this.btnPlayVideoContent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnPlayVideoContent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnPlayVideoContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayVideoContent.Image = global::Smideo.Properties.Resources.Play;
            this.btnPlayVideoContent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlayVideoContent.Location = new System.Drawing.Point(4, 91);
            this.btnPlayVideoContent.Name = "btnPlayVideoContent";
            this.btnPlayVideoContent.Size = new System.Drawing.Size(23, 23);
            this.btnPlayVideoContent.TabIndex = 15;
            this.btnPlayVideoContent.Tag = "Play";
            this.btnPlayVideoContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPlayVideoContent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnPlayVideoContent, "Playback video file");
            this.btnPlayVideoContent.UseVisualStyleBackColor = true;
            this.btnPlayVideoContent.Click += new System.EventHandler(this.btnPlayVideoContent_Click);
            // 
            // btnPlayVideo
            // 
            this.btnPlayVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayVideo.FlatAppearance.BorderSize = 0;
            this.btnPlayVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnPlayVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnPlayVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayVideo.Image = global::Smideo.Properties.Resources.Play;
            this.btnPlayVideo.Location = new System.Drawing.Point(6, 226);
            this.btnPlayVideo.Name = "btnPlayVideo";
            this.btnPlayVideo.Size = new System.Drawing.Size(25, 25);
            this.btnPlayVideo.TabIndex = 16;
            this.toolTip1.SetToolTip(this.btnPlayVideo, "Play video");
            this.btnPlayVideo.UseVisualStyleBackColor = true;
            this.btnPlayVideo.Visible = false;
            this.btnPlayVideo.Click += new System.EventHandler(this.btnPlayVideo_Click);
            // 
            // btnSaveTargetVideoFile
            // 
            this.btnSaveTargetVideoFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveTargetVideoFile.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSaveTargetVideoFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnSaveTargetVideoFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnSaveTargetVideoFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveTargetVideoFile.Image = global::Smideo.Properties.Resources.OpenFile;
            this.btnSaveTargetVideoFile.Location = new System.Drawing.Point(880, 126);
            this.btnSaveTargetVideoFile.Name = "btnSaveTargetVideoFile";
            this.btnSaveTargetVideoFile.Size = new System.Drawing.Size(25, 25);
            this.btnSaveTargetVideoFile.TabIndex = 34;
            this.toolTip1.SetToolTip(this.btnSaveTargetVideoFile, "Browse for content file");
            this.btnSaveTargetVideoFile.UseVisualStyleBackColor = true;
            this.btnSaveTargetVideoFile.Click += new System.EventHandler(this.btnSaveTargetVideoFile_Click);
            // 
            // timerPlayChunk
            // 
            this.timerPlayChunk.Tick += new System.EventHandler(this.timerPlayChunk_Tick);
            // 
            // timerVideoContentStartChanged
            // 
            this.timerVideoContentStartChanged.Interval = 500;
            this.timerVideoContentStartChanged.Tick += new System.EventHandler(this.timerVideoContentStartChanged_Tick);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(159, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(335, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Welcome to the Smideo Video Wizard";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(159, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(595, 235);
            this.label7.TabIndex = 2;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(3, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 404);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(257, 270);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(173, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Do not show this page in future";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // timerNarrate
            // 
            this.timerNarrate.Interval = 1000;
            this.timerNarrate.Tick += new System.EventHandler(this.timerNarrate_Tick);
            // 
            // timerPlayback
            // 
            this.timerPlayback.Interval = 1000;
            this.timerPlayback.Tick += new System.EventHandler(this.timerPlayback_Tick);
            // 
            // bwAddToVideoSequence
            // 
            this.bwAddToVideoSequence.WorkerReportsProgress = true;
            this.bwAddToVideoSequence.WorkerSupportsCancellation = true;
            this.bwAddToVideoSequence.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAddToVideoSequence_DoWork);
            this.bwAddToVideoSequence.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAddToVideoSequence_RunWorkerCompleted);
            // 
            // panelWiz
            // 
            this.panelWiz.Controls.Add(this.wizardControl1);
            this.panelWiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWiz.Location = new System.Drawing.Point(0, 0);
            this.panelWiz.Name = "panelWiz";
            this.panelWiz.Size = new System.Drawing.Size(986, 628);
            this.panelWiz.TabIndex = 30;
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.waitPictureBox);
            this.wizardControl1.Controls.Add(this.waitProgressBar);
            this.wizardControl1.Controls.Add(this.welcomeWizardPage);
            this.wizardControl1.Controls.Add(this.wizardPageVideoSequence);
            this.wizardControl1.Controls.Add(this.completionWizardPage);
            this.wizardControl1.Controls.Add(this.wizardPageAudioArrangement);
            this.wizardControl1.Controls.Add(this.wizardPageContentLibrary);
            this.wizardControl1.Controls.Add(this.wizardPageChuncking);
            this.wizardControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(2, 2);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageContentLibrary,
            this.wizardPageChuncking,
            this.wizardPageVideoSequence,
            this.wizardPageAudioArrangement,
            this.completionWizardPage});
            this.wizardControl1.Size = new System.Drawing.Size(982, 624);
            this.wizardControl1.Text = "Back";
            this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // waitPictureBox
            // 
            this.waitPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.waitPictureBox.Image = global::Smideo.Properties.Resources.ajax_loader;
            this.waitPictureBox.Location = new System.Drawing.Point(527, 50);
            this.waitPictureBox.Name = "waitPictureBox";
            this.waitPictureBox.Size = new System.Drawing.Size(35, 33);
            this.waitPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.waitPictureBox.TabIndex = 20;
            this.waitPictureBox.TabStop = false;
            this.waitPictureBox.Visible = false;
            // 
            // waitProgressBar
            // 
            this.waitProgressBar.Location = new System.Drawing.Point(568, 50);
            this.waitProgressBar.Name = "waitProgressBar";
            this.waitProgressBar.Size = new System.Drawing.Size(392, 33);
            this.waitProgressBar.TabIndex = 12;
            this.waitProgressBar.Visible = false;
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.commandLink1);
            this.welcomeWizardPage.Controls.Add(this.greeting);
            this.welcomeWizardPage.Controls.Add(this.labelStep5);
            this.welcomeWizardPage.Controls.Add(this.labelStep4);
            this.welcomeWizardPage.Controls.Add(this.labelStep3);
            this.welcomeWizardPage.Controls.Add(this.labelStep2);
            this.welcomeWizardPage.Controls.Add(this.labelStep1);
            this.welcomeWizardPage.Controls.Add(this.pictureBox16);
            this.welcomeWizardPage.Controls.Add(this.pictureBox15);
            this.welcomeWizardPage.Controls.Add(this.pictureBox14);
            this.welcomeWizardPage.Controls.Add(this.pictureBox13);
            this.welcomeWizardPage.Controls.Add(this.pictureBox12);
            this.welcomeWizardPage.Controls.Add(this.pictureBox11);
            this.welcomeWizardPage.Controls.Add(this.pictureBox1);
            this.welcomeWizardPage.Controls.Add(this.chkShowFirstPage);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(922, 462);
            this.welcomeWizardPage.Text = "Make a Video";
            // 
            // commandLink1
            // 
            this.commandLink1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLink1.BackColor = System.Drawing.Color.White;
            this.commandLink1.Description = "Begin by adding some media files or use known media files";
            this.commandLink1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink1.Location = new System.Drawing.Point(676, 357);
            this.commandLink1.Name = "commandLink1";
            this.commandLink1.Size = new System.Drawing.Size(240, 90);
            this.commandLink1.TabIndex = 17;
            this.commandLink1.TabStop = false;
            this.commandLink1.Text = "Continue";
            this.commandLink1.UseVisualStyleBackColor = false;
            this.commandLink1.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // greeting
            // 
            this.greeting.AutoSize = true;
            this.greeting.BackColor = System.Drawing.Color.White;
            this.greeting.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.greeting.Location = new System.Drawing.Point(370, 13);
            this.greeting.Name = "greeting";
            this.greeting.Size = new System.Drawing.Size(270, 18);
            this.greeting.TabIndex = 16;
            this.greeting.Text = "Create videos with Smideo in 5 Steps";
            // 
            // labelStep5
            // 
            this.labelStep5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStep5.AutoSize = true;
            this.labelStep5.BackColor = System.Drawing.Color.White;
            this.labelStep5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelStep5.Location = new System.Drawing.Point(456, 384);
            this.labelStep5.MaximumSize = new System.Drawing.Size(175, 0);
            this.labelStep5.Name = "labelStep5";
            this.labelStep5.Size = new System.Drawing.Size(172, 18);
            this.labelStep5.TabIndex = 14;
            this.labelStep5.Text = "Step 5: Choose options";
            this.labelStep5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStep5.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // labelStep4
            // 
            this.labelStep4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStep4.AutoSize = true;
            this.labelStep4.BackColor = System.Drawing.Color.White;
            this.labelStep4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelStep4.Location = new System.Drawing.Point(456, 312);
            this.labelStep4.MaximumSize = new System.Drawing.Size(175, 0);
            this.labelStep4.Name = "labelStep4";
            this.labelStep4.Size = new System.Drawing.Size(160, 18);
            this.labelStep4.TabIndex = 13;
            this.labelStep4.Text = "Step 4: Arrange audio";
            this.labelStep4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStep4.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // labelStep3
            // 
            this.labelStep3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStep3.AutoSize = true;
            this.labelStep3.BackColor = System.Drawing.Color.White;
            this.labelStep3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelStep3.Location = new System.Drawing.Point(456, 230);
            this.labelStep3.MaximumSize = new System.Drawing.Size(175, 0);
            this.labelStep3.Name = "labelStep3";
            this.labelStep3.Size = new System.Drawing.Size(158, 18);
            this.labelStep3.TabIndex = 12;
            this.labelStep3.Text = "Step 3: Choose order";
            this.labelStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStep3.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // labelStep2
            // 
            this.labelStep2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStep2.AutoSize = true;
            this.labelStep2.BackColor = System.Drawing.Color.White;
            this.labelStep2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelStep2.Location = new System.Drawing.Point(456, 156);
            this.labelStep2.MaximumSize = new System.Drawing.Size(175, 0);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new System.Drawing.Size(171, 18);
            this.labelStep2.TabIndex = 11;
            this.labelStep2.Text = "Step 2: Chop videos up";
            this.labelStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStep2.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // labelStep1
            // 
            this.labelStep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStep1.AutoSize = true;
            this.labelStep1.BackColor = System.Drawing.Color.White;
            this.labelStep1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelStep1.Location = new System.Drawing.Point(456, 75);
            this.labelStep1.MaximumSize = new System.Drawing.Size(250, 0);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new System.Drawing.Size(227, 18);
            this.labelStep1.TabIndex = 10;
            this.labelStep1.Text = "Step 1: Add content vffvf frvfv vfv";
            this.labelStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStep1.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = global::Smideo.Properties.Resources.s12;
            this.pictureBox16.Location = new System.Drawing.Point(712, 45);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(178, 183);
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox16.TabIndex = 9;
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox15
            // 
            this.pictureBox15.BackColor = System.Drawing.Color.White;
            this.pictureBox15.Image = global::Smideo.Properties.Resources.Resolution_Hot_64;
            this.pictureBox15.Location = new System.Drawing.Point(375, 357);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(75, 69);
            this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox15.TabIndex = 8;
            this.pictureBox15.TabStop = false;
            this.pictureBox15.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox14
            // 
            this.pictureBox14.BackColor = System.Drawing.Color.White;
            this.pictureBox14.Image = global::Smideo.Properties.Resources.Audio_Console_64;
            this.pictureBox14.Location = new System.Drawing.Point(375, 286);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(75, 65);
            this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox14.TabIndex = 7;
            this.pictureBox14.TabStop = false;
            this.pictureBox14.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox13
            // 
            this.pictureBox13.BackColor = System.Drawing.Color.White;
            this.pictureBox13.Image = global::Smideo.Properties.Resources.Order_64;
            this.pictureBox13.Location = new System.Drawing.Point(375, 201);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(75, 79);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox13.TabIndex = 6;
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.White;
            this.pictureBox12.Image = global::Smideo.Properties.Resources.Scissors_64x64;
            this.pictureBox12.Location = new System.Drawing.Point(373, 133);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(77, 62);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox12.TabIndex = 5;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.White;
            this.pictureBox11.Image = global::Smideo.Properties.Resources.Plus_64;
            this.pictureBox11.Location = new System.Drawing.Point(373, 45);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(77, 82);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox11.TabIndex = 4;
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Click += new System.EventHandler(this.commandLink1_Click);
            // 
            // wizardPageVideoSequence
            // 
            this.wizardPageVideoSequence.Controls.Add(this.gbContentProperties);
            this.wizardPageVideoSequence.Controls.Add(this.groupBox1);
            this.wizardPageVideoSequence.Controls.Add(this.groupBox2);
            this.wizardPageVideoSequence.Name = "wizardPageVideoSequence";
            this.wizardPageVideoSequence.Size = new System.Drawing.Size(922, 462);
            this.wizardPageVideoSequence.Text = "Step 3: Arrange the order of the parts";
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.Controls.Add(this.commandLinkBuyButton);
            this.completionWizardPage.Controls.Add(this.LabelVideoLength2);
            this.completionWizardPage.Controls.Add(this.label10);
            this.completionWizardPage.Controls.Add(this.pictureBox3);
            this.completionWizardPage.Controls.Add(this.labelHelpEffects);
            this.completionWizardPage.Controls.Add(this.cmbVideoEffectsType);
            this.completionWizardPage.Controls.Add(this.labelVideoEffects);
            this.completionWizardPage.Controls.Add(this.txtTargetVideoFile);
            this.completionWizardPage.Controls.Add(this.btnSaveTargetVideoFile);
            this.completionWizardPage.Controls.Add(this.label12);
            this.completionWizardPage.Controls.Add(this.label11);
            this.completionWizardPage.Controls.Add(this.cmbTargetResolution);
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(922, 462);
            this.completionWizardPage.Text = "Step 5: That\'s it!";
            // 
            // commandLinkBuyButton
            // 
            this.commandLinkBuyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkBuyButton.BackColor = System.Drawing.Color.White;
            this.commandLinkBuyButton.Description = "Enjoy your videos in HD resolution and unlimited length";
            this.commandLinkBuyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkBuyButton.Location = new System.Drawing.Point(502, 18);
            this.commandLinkBuyButton.Name = "commandLinkBuyButton";
            this.commandLinkBuyButton.Size = new System.Drawing.Size(400, 72);
            this.commandLinkBuyButton.TabIndex = 43;
            this.commandLinkBuyButton.TabStop = false;
            this.commandLinkBuyButton.Text = "Buy Smideo HD";
            this.commandLinkBuyButton.UseVisualStyleBackColor = false;
            this.commandLinkBuyButton.Click += new System.EventHandler(this.commandLinkBuyButton_Click);
            // 
            // LabelVideoLength2
            // 
            this.LabelVideoLength2.AutoSize = true;
            this.LabelVideoLength2.BackColor = System.Drawing.Color.White;
            this.LabelVideoLength2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.LabelVideoLength2.Location = new System.Drawing.Point(503, 172);
            this.LabelVideoLength2.Name = "LabelVideoLength2";
            this.LabelVideoLength2.Size = new System.Drawing.Size(63, 13);
            this.LabelVideoLength2.TabIndex = 42;
            this.LabelVideoLength2.Text = "Videolength";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Arial", 10F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label10.Location = new System.Drawing.Point(18, 315);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(428, 130);
            this.label10.TabIndex = 41;
            this.label10.Text = "You have successfully defined video and audio sequence for your video project\r\n\r\n" +
    "To generate your new video, press Finish";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Image = global::Smideo.Properties.Resources.s5;
            this.pictureBox3.Location = new System.Drawing.Point(22, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(424, 283);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 40;
            this.pictureBox3.TabStop = false;
            // 
            // labelHelpEffects
            // 
            this.labelHelpEffects.AutoSize = true;
            this.labelHelpEffects.BackColor = System.Drawing.Color.White;
            this.labelHelpEffects.Font = new System.Drawing.Font("Arial", 10F);
            this.labelHelpEffects.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelHelpEffects.Location = new System.Drawing.Point(503, 346);
            this.labelHelpEffects.MaximumSize = new System.Drawing.Size(400, 0);
            this.labelHelpEffects.Name = "labelHelpEffects";
            this.labelHelpEffects.Size = new System.Drawing.Size(398, 80);
            this.labelHelpEffects.TabIndex = 39;
            this.labelHelpEffects.Text = resources.GetString("labelHelpEffects.Text");
            // 
            // cmbVideoEffectsType
            // 
            this.cmbVideoEffectsType.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmbVideoEffectsType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbVideoEffectsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoEffectsType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVideoEffectsType.FormattingEnabled = true;
            this.cmbVideoEffectsType.Items.AddRange(new object[] {
            "Dynamic",
            "Relaxing"});
            this.cmbVideoEffectsType.Location = new System.Drawing.Point(506, 280);
            this.cmbVideoEffectsType.Name = "cmbVideoEffectsType";
            this.cmbVideoEffectsType.Size = new System.Drawing.Size(121, 21);
            this.cmbVideoEffectsType.TabIndex = 38;
            // 
            // labelVideoEffects
            // 
            this.labelVideoEffects.AutoSize = true;
            this.labelVideoEffects.BackColor = System.Drawing.Color.White;
            this.labelVideoEffects.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelVideoEffects.Location = new System.Drawing.Point(503, 264);
            this.labelVideoEffects.Name = "labelVideoEffects";
            this.labelVideoEffects.Size = new System.Drawing.Size(72, 13);
            this.labelVideoEffects.TabIndex = 37;
            this.labelVideoEffects.Text = "Video effects:";
            // 
            // txtTargetVideoFile
            // 
            this.txtTargetVideoFile.AcceptsReturn = true;
            this.txtTargetVideoFile.Location = new System.Drawing.Point(506, 129);
            this.txtTargetVideoFile.Name = "txtTargetVideoFile";
            this.txtTargetVideoFile.Size = new System.Drawing.Size(368, 20);
            this.txtTargetVideoFile.TabIndex = 33;
            this.txtTargetVideoFile.TextChanged += new System.EventHandler(this.txtTargetVideoFile_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label12.Location = new System.Drawing.Point(503, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Resolution:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label11.Location = new System.Drawing.Point(503, 113);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "File name:";
            // 
            // cmbTargetResolution
            // 
            this.cmbTargetResolution.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmbTargetResolution.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTargetResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetResolution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTargetResolution.FormattingEnabled = true;
            this.cmbTargetResolution.Items.AddRange(new object[] {
            "256x192",
            "320x240",
            "400x300",
            "640x480",
            "800x600",
            "1024x768",
            "1280x720",
            "1920x1080"});
            this.cmbTargetResolution.Location = new System.Drawing.Point(506, 221);
            this.cmbTargetResolution.Name = "cmbTargetResolution";
            this.cmbTargetResolution.Size = new System.Drawing.Size(121, 21);
            this.cmbTargetResolution.TabIndex = 36;
            this.cmbTargetResolution.SelectedIndexChanged += new System.EventHandler(this.cmbTargetResolution_SelectedIndexChanged);
            // 
            // wizardPageAudioArrangement
            // 
            this.wizardPageAudioArrangement.Controls.Add(this.labelHelpAudio);
            this.wizardPageAudioArrangement.Controls.Add(this.pictureBox10);
            this.wizardPageAudioArrangement.Controls.Add(this.commandLinkRecordaudio);
            this.wizardPageAudioArrangement.Controls.Add(this.groupBox4);
            this.wizardPageAudioArrangement.Controls.Add(this.groupBox3);
            this.wizardPageAudioArrangement.Controls.Add(this.gbFade);
            this.wizardPageAudioArrangement.Name = "wizardPageAudioArrangement";
            this.wizardPageAudioArrangement.Size = new System.Drawing.Size(922, 462);
            this.wizardPageAudioArrangement.Text = "Step 4: Add Audio for your Movie";
            // 
            // labelHelpAudio
            // 
            this.labelHelpAudio.AutoSize = true;
            this.labelHelpAudio.BackColor = System.Drawing.Color.White;
            this.labelHelpAudio.Font = new System.Drawing.Font("Arial", 10F);
            this.labelHelpAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelHelpAudio.Location = new System.Drawing.Point(321, 406);
            this.labelHelpAudio.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelHelpAudio.Name = "labelHelpAudio";
            this.labelHelpAudio.Size = new System.Drawing.Size(596, 32);
            this.labelHelpAudio.TabIndex = 88;
            this.labelHelpAudio.Text = "Add audio to your smideo by doubleclicking or dragging the file from the audio fi" +
    "les at the top under the video timeline. You can also add new files or an audio " +
    "recording.";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.White;
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox10.Image = global::Smideo.Properties.Resources.mic_64x64;
            this.pictureBox10.Location = new System.Drawing.Point(9, 395);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(72, 64);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox10.TabIndex = 87;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            // 
            // commandLinkRecordaudio
            // 
            this.commandLinkRecordaudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkRecordaudio.BackColor = System.Drawing.Color.White;
            this.commandLinkRecordaudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkRecordaudio.Description = "Use microphone to add audio";
            this.commandLinkRecordaudio.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkRecordaudio.Location = new System.Drawing.Point(87, 395);
            this.commandLinkRecordaudio.Name = "commandLinkRecordaudio";
            this.commandLinkRecordaudio.Size = new System.Drawing.Size(225, 64);
            this.commandLinkRecordaudio.TabIndex = 86;
            this.commandLinkRecordaudio.TabStop = false;
            this.commandLinkRecordaudio.Text = "Tonaufnahme";
            this.commandLinkRecordaudio.UseVisualStyleBackColor = false;
            this.commandLinkRecordaudio.Click += new System.EventHandler(this.commandLinkRecordaudio_Click);
            // 
            // wizardPageContentLibrary
            // 
            this.wizardPageContentLibrary.AllowNext = false;
            this.wizardPageContentLibrary.Controls.Add(this.labelChosenFiles);
            this.wizardPageContentLibrary.Controls.Add(this.pictureBoxFlickr);
            this.wizardPageContentLibrary.Controls.Add(this.commandLinkFlickr);
            this.wizardPageContentLibrary.Controls.Add(this.pictureBox17);
            this.wizardPageContentLibrary.Controls.Add(this.commandLinkAddFolder);
            this.wizardPageContentLibrary.Controls.Add(this.labelHelpAdding);
            this.wizardPageContentLibrary.Controls.Add(this.pictureBox5);
            this.wizardPageContentLibrary.Controls.Add(this.pictureBox9);
            this.wizardPageContentLibrary.Controls.Add(this.pictureBox6);
            this.wizardPageContentLibrary.Controls.Add(this.commandLinkScreencast);
            this.wizardPageContentLibrary.Controls.Add(this.commandLinYoutube);
            this.wizardPageContentLibrary.Controls.Add(this.commandLinkOpenFromFile);
            this.wizardPageContentLibrary.Controls.Add(this.gbPreview);
            this.wizardPageContentLibrary.Controls.Add(this.groupBox6);
            this.wizardPageContentLibrary.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.wizardPageContentLibrary.Name = "wizardPageContentLibrary";
            this.wizardPageContentLibrary.Size = new System.Drawing.Size(922, 462);
            this.wizardPageContentLibrary.Text = "Step 1: Add Contents to Movie";
            // 
            // labelChosenFiles
            // 
            this.labelChosenFiles.AutoSize = true;
            this.labelChosenFiles.BackColor = System.Drawing.Color.White;
            this.labelChosenFiles.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChosenFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelChosenFiles.Location = new System.Drawing.Point(10, 416);
            this.labelChosenFiles.MaximumSize = new System.Drawing.Size(280, 0);
            this.labelChosenFiles.Name = "labelChosenFiles";
            this.labelChosenFiles.Size = new System.Drawing.Size(267, 32);
            this.labelChosenFiles.TabIndex = 88;
            this.labelChosenFiles.Text = "X files chosen test test test test sdc sdco sdoi cnd doc sdc";
            // 
            // pictureBoxFlickr
            // 
            this.pictureBoxFlickr.BackColor = System.Drawing.Color.White;
            this.pictureBoxFlickr.Image = global::Smideo.Properties.Resources.flickr_64;
            this.pictureBoxFlickr.Location = new System.Drawing.Point(13, 256);
            this.pictureBoxFlickr.Name = "pictureBoxFlickr";
            this.pictureBoxFlickr.Size = new System.Drawing.Size(72, 72);
            this.pictureBoxFlickr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxFlickr.TabIndex = 93;
            this.pictureBoxFlickr.TabStop = false;
            this.pictureBoxFlickr.Click += new System.EventHandler(this.commandLinkFlickr_Click);
            // 
            // commandLinkFlickr
            // 
            this.commandLinkFlickr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkFlickr.BackColor = System.Drawing.Color.White;
            this.commandLinkFlickr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkFlickr.Description = "Download free pictures from Flickr";
            this.commandLinkFlickr.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkFlickr.Location = new System.Drawing.Point(91, 256);
            this.commandLinkFlickr.Name = "commandLinkFlickr";
            this.commandLinkFlickr.Size = new System.Drawing.Size(201, 72);
            this.commandLinkFlickr.TabIndex = 92;
            this.commandLinkFlickr.TabStop = false;
            this.commandLinkFlickr.Text = "Download Pictures";
            this.commandLinkFlickr.UseVisualStyleBackColor = false;
            this.commandLinkFlickr.Click += new System.EventHandler(this.commandLinkFlickr_Click);
            // 
            // pictureBox17
            // 
            this.pictureBox17.BackColor = System.Drawing.Color.White;
            this.pictureBox17.Image = global::Smideo.Properties.Resources.pictures;
            this.pictureBox17.Location = new System.Drawing.Point(13, 100);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(72, 72);
            this.pictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox17.TabIndex = 90;
            this.pictureBox17.TabStop = false;
            this.pictureBox17.Click += new System.EventHandler(this.commandLinkAddFolder_Click);
            // 
            // commandLinkAddFolder
            // 
            this.commandLinkAddFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkAddFolder.BackColor = System.Drawing.Color.White;
            this.commandLinkAddFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkAddFolder.Description = "Add folder with videos, pictures or audio files";
            this.commandLinkAddFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkAddFolder.Location = new System.Drawing.Point(91, 100);
            this.commandLinkAddFolder.Name = "commandLinkAddFolder";
            this.commandLinkAddFolder.Size = new System.Drawing.Size(201, 72);
            this.commandLinkAddFolder.TabIndex = 89;
            this.commandLinkAddFolder.TabStop = false;
            this.commandLinkAddFolder.Text = "Add Folder";
            this.commandLinkAddFolder.UseVisualStyleBackColor = false;
            this.commandLinkAddFolder.Click += new System.EventHandler(this.commandLinkAddFolder_Click);
            // 
            // labelHelpAdding
            // 
            this.labelHelpAdding.AutoSize = true;
            this.labelHelpAdding.BackColor = System.Drawing.Color.White;
            this.labelHelpAdding.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelHelpAdding.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelpAdding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelHelpAdding.Location = new System.Drawing.Point(641, 289);
            this.labelHelpAdding.MaximumSize = new System.Drawing.Size(261, 0);
            this.labelHelpAdding.Name = "labelHelpAdding";
            this.labelHelpAdding.Size = new System.Drawing.Size(245, 96);
            this.labelHelpAdding.TabIndex = 86;
            this.labelHelpAdding.Text = "With Smideo, you can easily create a slideshow with your own pictures and videos " +
    "and add music to it. Begin by choosing some files, adding files or capture a scr" +
    "eencast or a Youtube video.";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.White;
            this.pictureBox5.Image = global::Smideo.Properties.Resources.screencast64;
            this.pictureBox5.Location = new System.Drawing.Point(13, 335);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(72, 72);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 84;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.btnCaptureScreen_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.White;
            this.pictureBox9.Image = global::Smideo.Properties.Resources.Google_YouTube_64;
            this.pictureBox9.Location = new System.Drawing.Point(13, 178);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(72, 72);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox9.TabIndex = 82;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.commandLinYoutube_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.White;
            this.pictureBox6.Image = global::Smideo.Properties.Resources.Plus_64;
            this.pictureBox6.Location = new System.Drawing.Point(13, 22);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(72, 72);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 79;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.btnAddContent_Click_ContentLib);
            // 
            // commandLinkScreencast
            // 
            this.commandLinkScreencast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkScreencast.BackColor = System.Drawing.Color.White;
            this.commandLinkScreencast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkScreencast.Description = "Film from your screen";
            this.commandLinkScreencast.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkScreencast.Location = new System.Drawing.Point(91, 335);
            this.commandLinkScreencast.Name = "commandLinkScreencast";
            this.commandLinkScreencast.Size = new System.Drawing.Size(201, 72);
            this.commandLinkScreencast.TabIndex = 73;
            this.commandLinkScreencast.TabStop = false;
            this.commandLinkScreencast.Text = "Screencast";
            this.commandLinkScreencast.UseVisualStyleBackColor = false;
            this.commandLinkScreencast.Click += new System.EventHandler(this.btnCaptureScreen_Click);
            // 
            // commandLinYoutube
            // 
            this.commandLinYoutube.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinYoutube.BackColor = System.Drawing.Color.White;
            this.commandLinYoutube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinYoutube.Description = "Add video from YouTube";
            this.commandLinYoutube.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinYoutube.Location = new System.Drawing.Point(91, 178);
            this.commandLinYoutube.Name = "commandLinYoutube";
            this.commandLinYoutube.Size = new System.Drawing.Size(201, 72);
            this.commandLinYoutube.TabIndex = 72;
            this.commandLinYoutube.TabStop = false;
            this.commandLinYoutube.Text = "YouTube";
            this.commandLinYoutube.UseVisualStyleBackColor = false;
            this.commandLinYoutube.Click += new System.EventHandler(this.commandLinYoutube_Click);
            // 
            // commandLinkOpenFromFile
            // 
            this.commandLinkOpenFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkOpenFromFile.BackColor = System.Drawing.Color.White;
            this.commandLinkOpenFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkOpenFromFile.Description = "Add video, picture or audio file to library";
            this.commandLinkOpenFromFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkOpenFromFile.Location = new System.Drawing.Point(91, 22);
            this.commandLinkOpenFromFile.Name = "commandLinkOpenFromFile";
            this.commandLinkOpenFromFile.Size = new System.Drawing.Size(201, 72);
            this.commandLinkOpenFromFile.TabIndex = 71;
            this.commandLinkOpenFromFile.TabStop = false;
            this.commandLinkOpenFromFile.Text = "Add File";
            this.commandLinkOpenFromFile.UseVisualStyleBackColor = false;
            this.commandLinkOpenFromFile.Click += new System.EventHandler(this.btnAddContent_Click_ContentLib);
            // 
            // gbPreview
            // 
            this.gbPreview.BackColor = System.Drawing.Color.White;
            this.gbPreview.Controls.Add(this.pbPicture);
            this.gbPreview.Controls.Add(this.btnPlayVideo);
            this.gbPreview.Controls.Add(this.axWindowsMediaPlayer1);
            this.gbPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.gbPreview.Location = new System.Drawing.Point(639, 22);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(266, 257);
            this.gbPreview.TabIndex = 3;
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
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(6, 19);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(254, 195);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWMP_PlayStateChange_ContentLib);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
            this.groupBox6.Controls.Add(this.labelOpenFileFolder);
            this.groupBox6.Controls.Add(this.labelUnuseFileX);
            this.groupBox6.Controls.Add(this.labelUseFileTick);
            this.groupBox6.Controls.Add(this.tvContentLibrary);
            this.groupBox6.Controls.Add(this.pictureBox8);
            this.groupBox6.Controls.Add(this.btnDeleteContent2);
            this.groupBox6.Controls.Add(this.pictureBoxOpenLocation);
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.groupBox6.Location = new System.Drawing.Point(298, 22);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(332, 437);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Known Files";
            // 
            // labelOpenFileFolder
            // 
            this.labelOpenFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOpenFileFolder.AutoSize = true;
            this.labelOpenFileFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpenFileFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelOpenFileFolder.Location = new System.Drawing.Point(238, 413);
            this.labelOpenFileFolder.Name = "labelOpenFileFolder";
            this.labelOpenFileFolder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelOpenFileFolder.Size = new System.Drawing.Size(78, 16);
            this.labelOpenFileFolder.TabIndex = 91;
            this.labelOpenFileFolder.Text = "Open folder";
            this.labelOpenFileFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnuseFileX
            // 
            this.labelUnuseFileX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.labelUnuseFileX.AutoSize = true;
            this.labelUnuseFileX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnuseFileX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelUnuseFileX.Location = new System.Drawing.Point(128, 413);
            this.labelUnuseFileX.Name = "labelUnuseFileX";
            this.labelUnuseFileX.Size = new System.Drawing.Size(64, 16);
            this.labelUnuseFileX.TabIndex = 89;
            this.labelUnuseFileX.Text = "Don\'t use";
            this.labelUnuseFileX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelUseFileTick
            // 
            this.labelUseFileTick.AutoSize = true;
            this.labelUseFileTick.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUseFileTick.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelUseFileTick.Location = new System.Drawing.Point(24, 413);
            this.labelUseFileTick.Name = "labelUseFileTick";
            this.labelUseFileTick.Size = new System.Drawing.Size(53, 16);
            this.labelUseFileTick.TabIndex = 88;
            this.labelUseFileTick.Text = "Use file";
            // 
            // tvContentLibrary
            // 
            this.tvContentLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvContentLibrary.ImageIndex = 0;
            this.tvContentLibrary.ImageList = this.imageList1;
            this.tvContentLibrary.Location = new System.Drawing.Point(6, 19);
            this.tvContentLibrary.Name = "tvContentLibrary";
            this.tvContentLibrary.SelectedImageIndex = 0;
            this.tvContentLibrary.ShowLines = false;
            this.tvContentLibrary.Size = new System.Drawing.Size(320, 313);
            this.tvContentLibrary.TabIndex = 1;
            this.tvContentLibrary.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvContentLibrary_BeforeCollapse);
            this.tvContentLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvContentLibrary_AfterSelect);
            this.tvContentLibrary.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvContentLibrary_NodeMouseDoubleClick);
            this.tvContentLibrary.DoubleClick += new System.EventHandler(this.tvContentLibrary_DoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "VideoFolder.png");
            this.imageList1.Images.SetKeyName(1, "WMVideo.png");
            this.imageList1.Images.SetKeyName(2, "ImageLibrary.png");
            this.imageList1.Images.SetKeyName(3, "Image.png");
            this.imageList1.Images.SetKeyName(4, "AudioFolder.png");
            this.imageList1.Images.SetKeyName(5, "AudioFile.png");
            this.imageList1.Images.SetKeyName(6, "tick16.png");
            this.imageList1.Images.SetKeyName(7, "Delete-16.png");
            this.imageList1.Images.SetKeyName(8, "Right-arrow-16.png");
            this.imageList1.Images.SetKeyName(9, "Left-arrow-16.png");
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.White;
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Image = global::Smideo.Properties.Resources.Tick_64grey;
            this.pictureBox8.Location = new System.Drawing.Point(17, 338);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(72, 72);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 83;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.UseFile_Click);
            // 
            // btnDeleteContent2
            // 
            this.btnDeleteContent2.BackColor = System.Drawing.Color.White;
            this.btnDeleteContent2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteContent2.Image = global::Smideo.Properties.Resources.Delete_64grey;
            this.btnDeleteContent2.Location = new System.Drawing.Point(131, 338);
            this.btnDeleteContent2.Name = "btnDeleteContent2";
            this.btnDeleteContent2.Size = new System.Drawing.Size(72, 72);
            this.btnDeleteContent2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnDeleteContent2.TabIndex = 80;
            this.btnDeleteContent2.TabStop = false;
            this.btnDeleteContent2.Click += new System.EventHandler(this.DontUseFileOrRemove_Click);
            // 
            // pictureBoxOpenLocation
            // 
            this.pictureBoxOpenLocation.BackColor = System.Drawing.Color.White;
            this.pictureBoxOpenLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxOpenLocation.Image = global::Smideo.Properties.Resources.open_locationgrey;
            this.pictureBoxOpenLocation.Location = new System.Drawing.Point(241, 338);
            this.pictureBoxOpenLocation.Name = "pictureBoxOpenLocation";
            this.pictureBoxOpenLocation.Size = new System.Drawing.Size(72, 72);
            this.pictureBoxOpenLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOpenLocation.TabIndex = 87;
            this.pictureBoxOpenLocation.TabStop = false;
            this.pictureBoxOpenLocation.Click += new System.EventHandler(this.folderButton_Click);
            // 
            // wizardPageChuncking
            // 
            this.wizardPageChuncking.Controls.Add(this.commandLinkIgnore);
            this.wizardPageChuncking.Controls.Add(this.pictureBox18);
            this.wizardPageChuncking.Controls.Add(this.pictureBox7);
            this.wizardPageChuncking.Controls.Add(this.labelHelpChopping);
            this.wizardPageChuncking.Controls.Add(this.groupBoxChunkControls);
            this.wizardPageChuncking.Controls.Add(this.treeViewUsedVideos);
            this.wizardPageChuncking.Controls.Add(this.toolbox2);
            this.wizardPageChuncking.Name = "wizardPageChuncking";
            this.wizardPageChuncking.Size = new System.Drawing.Size(922, 462);
            this.wizardPageChuncking.Text = "Step 2: Cut Video to smaller parts";
            // 
            // commandLinkIgnore
            // 
            this.commandLinkIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkIgnore.BackColor = System.Drawing.Color.White;
            this.commandLinkIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkIgnore.Description = "The other videos won\'t be cut to pieces";
            this.commandLinkIgnore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkIgnore.Location = new System.Drawing.Point(291, 275);
            this.commandLinkIgnore.Name = "commandLinkIgnore";
            this.commandLinkIgnore.Size = new System.Drawing.Size(318, 79);
            this.commandLinkIgnore.TabIndex = 36;
            this.commandLinkIgnore.TabStop = false;
            this.commandLinkIgnore.Text = "Ignore this step";
            this.commandLinkIgnore.UseVisualStyleBackColor = false;
            this.commandLinkIgnore.Click += new System.EventHandler(this.commandLinkIgnore_Click);
            // 
            // pictureBox18
            // 
            this.pictureBox18.BackColor = System.Drawing.Color.White;
            this.pictureBox18.Image = global::Smideo.Properties.Resources.Scissors_64x64;
            this.pictureBox18.Location = new System.Drawing.Point(288, 360);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(64, 64);
            this.pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox18.TabIndex = 35;
            this.pictureBox18.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::Smideo.Properties.Resources.s1;
            this.pictureBox7.Location = new System.Drawing.Point(3, 267);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(276, 185);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 34;
            this.pictureBox7.TabStop = false;
            // 
            // labelHelpChopping
            // 
            this.labelHelpChopping.AutoSize = true;
            this.labelHelpChopping.BackColor = System.Drawing.Color.White;
            this.labelHelpChopping.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelpChopping.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelHelpChopping.Location = new System.Drawing.Point(354, 368);
            this.labelHelpChopping.MaximumSize = new System.Drawing.Size(260, 0);
            this.labelHelpChopping.Name = "labelHelpChopping";
            this.labelHelpChopping.Size = new System.Drawing.Size(255, 32);
            this.labelHelpChopping.TabIndex = 33;
            this.labelHelpChopping.Text = "Chop your videos in smaller parts. You can sort all your media in the next step.";
            // 
            // groupBoxChunkControls
            // 
            this.groupBoxChunkControls.BackColor = System.Drawing.Color.White;
            this.groupBoxChunkControls.Controls.Add(this.panelProgress);
            this.groupBoxChunkControls.Controls.Add(this.commandLinkChunckSelected);
            this.groupBoxChunkControls.Controls.Add(this.labelFilepath);
            this.groupBoxChunkControls.Controls.Add(this.numericUpDownNumberChunks);
            this.groupBoxChunkControls.Controls.Add(this.labelVideoLength);
            this.groupBoxChunkControls.Controls.Add(this.numericUpDownChunkSizeSeconds);
            this.groupBoxChunkControls.Controls.Add(this.trackBarControlChunksize);
            this.groupBoxChunkControls.Controls.Add(this.labelSecondsString);
            this.groupBoxChunkControls.Controls.Add(this.labelFileName);
            this.groupBoxChunkControls.Location = new System.Drawing.Point(282, 4);
            this.groupBoxChunkControls.Name = "groupBoxChunkControls";
            this.groupBoxChunkControls.Size = new System.Drawing.Size(339, 257);
            this.groupBoxChunkControls.TabIndex = 32;
            this.groupBoxChunkControls.TabStop = false;
            this.groupBoxChunkControls.Text = "Selected Video";
            // 
            // panelProgress
            // 
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.buttonCancelAddingVideo);
            this.panelProgress.Controls.Add(this.pictureBoxProgressBar);
            this.panelProgress.Controls.Add(this.labelAddingContent);
            this.panelProgress.Location = new System.Drawing.Point(32, 138);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(260, 119);
            this.panelProgress.TabIndex = 31;
            this.panelProgress.Visible = false;
            // 
            // buttonCancelAddingVideo
            // 
            this.buttonCancelAddingVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelAddingVideo.Location = new System.Drawing.Point(92, 77);
            this.buttonCancelAddingVideo.Name = "buttonCancelAddingVideo";
            this.buttonCancelAddingVideo.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelAddingVideo.TabIndex = 2;
            this.buttonCancelAddingVideo.Text = "Cancel";
            this.buttonCancelAddingVideo.UseVisualStyleBackColor = true;
            // 
            // pictureBoxProgressBar
            // 
            this.pictureBoxProgressBar.Image = global::Smideo.Properties.Resources.status_anim;
            this.pictureBoxProgressBar.Location = new System.Drawing.Point(42, 47);
            this.pictureBoxProgressBar.Name = "pictureBoxProgressBar";
            this.pictureBoxProgressBar.Size = new System.Drawing.Size(177, 15);
            this.pictureBoxProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxProgressBar.TabIndex = 1;
            this.pictureBoxProgressBar.TabStop = false;
            // 
            // labelAddingContent
            // 
            this.labelAddingContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelAddingContent.Location = new System.Drawing.Point(3, 25);
            this.labelAddingContent.Name = "labelAddingContent";
            this.labelAddingContent.Size = new System.Drawing.Size(252, 13);
            this.labelAddingContent.TabIndex = 0;
            this.labelAddingContent.Text = "Adding content...";
            this.labelAddingContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // commandLinkChunckSelected
            // 
            this.commandLinkChunckSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandLinkChunckSelected.BackColor = System.Drawing.Color.White;
            this.commandLinkChunckSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.commandLinkChunckSelected.Description = null;
            this.commandLinkChunckSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLinkChunckSelected.Location = new System.Drawing.Point(6, 152);
            this.commandLinkChunckSelected.Name = "commandLinkChunckSelected";
            this.commandLinkChunckSelected.Size = new System.Drawing.Size(323, 79);
            this.commandLinkChunckSelected.TabIndex = 7;
            this.commandLinkChunckSelected.TabStop = false;
            this.commandLinkChunckSelected.Text = "Cut to pieces";
            this.commandLinkChunckSelected.UseVisualStyleBackColor = false;
            this.commandLinkChunckSelected.Click += new System.EventHandler(this.commandLinkChunckSelected_Click);
            // 
            // labelFilepath
            // 
            this.labelFilepath.BackColor = System.Drawing.Color.White;
            this.labelFilepath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelFilepath.Location = new System.Drawing.Point(6, 16);
            this.labelFilepath.Name = "labelFilepath";
            this.labelFilepath.Size = new System.Drawing.Size(327, 23);
            this.labelFilepath.TabIndex = 18;
            this.labelFilepath.Text = "Filepath";
            // 
            // numericUpDownNumberChunks
            // 
            this.numericUpDownNumberChunks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericUpDownNumberChunks.Location = new System.Drawing.Point(280, 75);
            this.numericUpDownNumberChunks.Name = "numericUpDownNumberChunks";
            this.numericUpDownNumberChunks.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownNumberChunks.TabIndex = 21;
            this.numericUpDownNumberChunks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberChunks.Click += new System.EventHandler(this.numericUpDownNumberChunks_Click);
            // 
            // labelVideoLength
            // 
            this.labelVideoLength.AutoSize = true;
            this.labelVideoLength.BackColor = System.Drawing.Color.White;
            this.labelVideoLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelVideoLength.Location = new System.Drawing.Point(240, 39);
            this.labelVideoLength.Name = "labelVideoLength";
            this.labelVideoLength.Size = new System.Drawing.Size(89, 13);
            this.labelVideoLength.TabIndex = 12;
            this.labelVideoLength.Text = "labelVideoLength";
            // 
            // numericUpDownChunkSizeSeconds
            // 
            this.numericUpDownChunkSizeSeconds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.numericUpDownChunkSizeSeconds.Location = new System.Drawing.Point(9, 75);
            this.numericUpDownChunkSizeSeconds.Name = "numericUpDownChunkSizeSeconds";
            this.numericUpDownChunkSizeSeconds.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownChunkSizeSeconds.TabIndex = 19;
            this.numericUpDownChunkSizeSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownChunkSizeSeconds.ValueChanged += new System.EventHandler(this.numericUpDownChunkSizeSeconds_ValueChanged);
            this.numericUpDownChunkSizeSeconds.Click += new System.EventHandler(this.numericUpDownChunkSizeSeconds_Click);
            this.numericUpDownChunkSizeSeconds.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownChunkSizeSeconds_Validating);
            // 
            // trackBarControlChunksize
            // 
            this.trackBarControlChunksize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarControlChunksize.EditValue = 10;
            this.trackBarControlChunksize.Location = new System.Drawing.Point(9, 101);
            this.trackBarControlChunksize.Name = "trackBarControlChunksize";
            this.trackBarControlChunksize.Properties.Maximum = 50;
            this.trackBarControlChunksize.Properties.Minimum = 10;
            this.trackBarControlChunksize.Size = new System.Drawing.Size(324, 45);
            this.trackBarControlChunksize.TabIndex = 13;
            this.trackBarControlChunksize.Value = 10;
            this.trackBarControlChunksize.EditValueChanged += new System.EventHandler(this.trackBarControlChunksize_Click);
            // 
            // labelSecondsString
            // 
            this.labelSecondsString.AutoSize = true;
            this.labelSecondsString.BackColor = System.Drawing.Color.White;
            this.labelSecondsString.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelSecondsString.Location = new System.Drawing.Point(76, 77);
            this.labelSecondsString.Name = "labelSecondsString";
            this.labelSecondsString.Size = new System.Drawing.Size(185, 13);
            this.labelSecondsString.TabIndex = 16;
            this.labelSecondsString.Text = "Seconds resulting in so many chunks:";
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.BackColor = System.Drawing.Color.White;
            this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelFileName.Location = new System.Drawing.Point(6, 39);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(49, 13);
            this.labelFileName.TabIndex = 17;
            this.labelFileName.Text = "Filename";
            // 
            // treeViewUsedVideos
            // 
            this.treeViewUsedVideos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewUsedVideos.HideSelection = false;
            this.treeViewUsedVideos.ImageIndex = 0;
            this.treeViewUsedVideos.ImageList = this.imageList1;
            this.treeViewUsedVideos.Location = new System.Drawing.Point(3, 3);
            this.treeViewUsedVideos.Name = "treeViewUsedVideos";
            this.treeViewUsedVideos.SelectedImageIndex = 0;
            this.treeViewUsedVideos.Size = new System.Drawing.Size(276, 258);
            this.treeViewUsedVideos.TabIndex = 11;
            this.treeViewUsedVideos.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewUsedVideos_AfterSelect);
            this.treeViewUsedVideos.DoubleClick += new System.EventHandler(this.commandLinkChunckSelected_Click);
            // 
            // toolbox2
            // 
            this.toolbox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbox2.AutoScroll = true;
            this.toolbox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolbox2.Controls.Add(this.toolBoxChunks);
            this.toolbox2.Location = new System.Drawing.Point(623, 3);
            this.toolbox2.Name = "toolbox2";
            this.toolbox2.Size = new System.Drawing.Size(293, 456);
            this.toolbox2.TabIndex = 6;
            // 
            // toolBoxChunks
            // 
            this.toolBoxChunks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBoxChunks.AutoScroll = true;
            this.toolBoxChunks.BackColor = System.Drawing.Color.White;
            this.toolBoxChunks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBoxChunks.Location = new System.Drawing.Point(3, 3);
            this.toolBoxChunks.Name = "toolBoxChunks";
            this.toolBoxChunks.Size = new System.Drawing.Size(291, 448);
            this.toolBoxChunks.TabIndex = 5;
            // 
            // FormProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 628);
            this.Controls.Add(this.panelWiz);
            this.Controls.Add(this.tabctrlWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormProject";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smideo video project";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProject_FormClosing);
            this.Load += new System.EventHandler(this.FormProject_Load);
            this.tabctrlWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.gbFade.ResumeLayout(false);
            this.gbFade.PerformLayout();
            this.gbFadeIn.ResumeLayout(false);
            this.gbFadeIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeInDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeInLevel)).EndInit();
            this.gbFadeOut.ResumeLayout(false);
            this.gbFadeOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeOutDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFadeOutLevel)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUseAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddAudio)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.gbContentProperties.ResumeLayout(false);
            this.gbContentProperties.PerformLayout();
            this.gbPicturePreview.ResumeLayout(false);
            this.gbPicturePreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPictureContentTimeToShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPictureContentPreview)).EndInit();
            this.gbContentTitle.ResumeLayout(false);
            this.gbContentTitle.PerformLayout();
            this.gbVideoPreview.ResumeLayout(false);
            this.gbVideoPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideoContentLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVideoContentStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWiz)).EndInit();
            this.panelWiz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waitPictureBox)).EndInit();
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.wizardPageVideoSequence.ResumeLayout(false);
            this.completionWizardPage.ResumeLayout(false);
            this.completionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.wizardPageAudioArrangement.ResumeLayout(false);
            this.wizardPageAudioArrangement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.wizardPageContentLibrary.ResumeLayout(false);
            this.wizardPageContentLibrary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlickr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteContent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenLocation)).EndInit();
            this.wizardPageChuncking.ResumeLayout(false);
            this.wizardPageChuncking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.groupBoxChunkControls.ResumeLayout(false);
            this.groupBoxChunkControls.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberChunks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChunkSizeSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlChunksize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlChunksize)).EndInit();
            this.toolbox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabctrlWizard;
        private System.Windows.Forms.TabPage tabStart;
        private System.Windows.Forms.TabPage tabVideo;
        private System.Windows.Forms.TabPage tabAudio;
        private System.Windows.Forms.TabPage tabFinish;
        private System.Windows.Forms.CheckBox chkShowFirstPage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private Smideo.ManageAudioPanel manageAudioPanel;
        private System.Windows.Forms.Button btnAudioSequenceMoveRight;
        private System.Windows.Forms.Button btnAudioSequenceMoveLeft;
        private System.Windows.Forms.Button btnDeleteFromAudioSequence;
        private System.Windows.Forms.Button btnNarrate;
        private System.Windows.Forms.Button btnPlayAudioSequence;
        private System.Windows.Forms.GroupBox gbFade;
        private System.Windows.Forms.CheckBox cbFadeOut;
        private System.Windows.Forms.CheckBox cbFadeIn;
        private System.Windows.Forms.GroupBox gbFadeIn;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown udFadeInDuration;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown udFadeInLevel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox gbFadeOut;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown udFadeOutDuration;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown udFadeOutLevel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBoxPlay;
        private System.Windows.Forms.PictureBox pictureBoxUseAudio;
        private Vista_Api.CommandLink commandLinkAddMusicToSmideo;
        private Vista_Api.CommandLink commandLinkTestMusic;
        private System.Windows.Forms.PictureBox pictureBoxAddAudio;
        private Vista_Api.CommandLink commandLinkAddMoreAudioFiles;
        private System.Windows.Forms.Button btnPlaySelectedAudio;
        private System.Windows.Forms.TreeView tvAudioContent;
        private System.Windows.Forms.ImageList ilSmall;
        private System.Windows.Forms.Button btnAddCustomAudio;
        private System.Windows.Forms.Button btnDeleteCustomAudio;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonZufall;
        private System.Windows.Forms.Button buttonAlle;
        private System.Windows.Forms.Label labelDoubleClick;
        private Smideo.Toolbox toolboxContent;
        private System.Windows.Forms.Button btnAddContent;
        private System.Windows.Forms.Button btnDeleteContent;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelUseDragDrop;
        private System.Windows.Forms.Panel pnStatus;
        private System.Windows.Forms.Button btnCancelAdding;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lbVSAddStatus;
        private System.Windows.Forms.Button btnDeleteFromVideoSequence;
        private System.Windows.Forms.Button btnVideoSequenceMoveLeft;
        private System.Windows.Forms.Button btnVideoSequenceMoveRight;
        private GaldaDex.Controls.PlayContentPanel PlayContentPanel;
        private System.Windows.Forms.GroupBox gbContentProperties;
        private System.Windows.Forms.GroupBox gbPicturePreview;
        private System.Windows.Forms.Button buttonticksmall;
        private System.Windows.Forms.Button buttonSecondsAll;
        private System.Windows.Forms.Label lbPicturePreview2;
        private System.Windows.Forms.NumericUpDown nudPictureContentTimeToShow;
        private System.Windows.Forms.Label lbPicturePreview1;
        private System.Windows.Forms.PictureBox pbPictureContentPreview;
        private System.Windows.Forms.GroupBox gbContentTitle;
        private System.Windows.Forms.Button buttonSubtitlePrefs;
        private System.Windows.Forms.Button buttonTitlePrefs;
        private System.Windows.Forms.TextBox txtContentSubTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtContentTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelHelpSequence;
        private System.Windows.Forms.GroupBox gbVideoPreview;
        private System.Windows.Forms.CheckBox checkBoxUseTheAudio;
        private System.Windows.Forms.CheckBox checkBox2;
        private AxWMPLib.AxWindowsMediaPlayer axWMP;
        private System.Windows.Forms.Label lbVideoContentLength;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBarVideoContentLength;
        private System.Windows.Forms.Label lbVideoContentStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trackBarVideoContentStart;
        private System.Windows.Forms.Button btnPlayVideoContent;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnPlayVideo;
        private System.Windows.Forms.Button btnSaveTargetVideoFile;
        private System.Windows.Forms.Timer timerPlayChunk;
        private System.Windows.Forms.Timer timerVideoContentStartChanged;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Timer timerNarrate;
        private System.Windows.Forms.Timer timerPlayback;
        private System.ComponentModel.BackgroundWorker bwAddToVideoSequence;
        private DevExpress.XtraEditors.PanelControl panelWiz;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private System.Windows.Forms.PictureBox waitPictureBox;
        private System.Windows.Forms.ProgressBar waitProgressBar;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private Vista_Api.CommandLink commandLink1;
        private System.Windows.Forms.Label greeting;
        private System.Windows.Forms.Label labelStep5;
        private System.Windows.Forms.Label labelStep4;
        private System.Windows.Forms.Label labelStep3;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private DevExpress.XtraWizard.WizardPage wizardPageVideoSequence;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private Vista_Api.CommandLink commandLinkBuyButton;
        private System.Windows.Forms.Label LabelVideoLength2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labelHelpEffects;
        private System.Windows.Forms.ComboBox cmbVideoEffectsType;
        private System.Windows.Forms.Label labelVideoEffects;
        private System.Windows.Forms.TextBox txtTargetVideoFile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbTargetResolution;
        private DevExpress.XtraWizard.WizardPage wizardPageAudioArrangement;
        private System.Windows.Forms.Label labelHelpAudio;
        private System.Windows.Forms.PictureBox pictureBox10;
        private Vista_Api.CommandLink commandLinkRecordaudio;
        private DevExpress.XtraWizard.WizardPage wizardPageContentLibrary;
        private System.Windows.Forms.Label labelChosenFiles;
        private System.Windows.Forms.PictureBox pictureBoxFlickr;
        private Vista_Api.CommandLink commandLinkFlickr;
        private System.Windows.Forms.PictureBox pictureBox17;
        private Vista_Api.CommandLink commandLinkAddFolder;
        private System.Windows.Forms.Label labelHelpAdding;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Vista_Api.CommandLink commandLinkScreencast;
        private Vista_Api.CommandLink commandLinYoutube;
        private Vista_Api.CommandLink commandLinkOpenFromFile;
        private System.Windows.Forms.GroupBox gbPreview;
        private System.Windows.Forms.PictureBox pbPicture;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label labelOpenFileFolder;
        private System.Windows.Forms.Label labelUnuseFileX;
        private System.Windows.Forms.Label labelUseFileTick;
        private System.Windows.Forms.TreeView tvContentLibrary;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox btnDeleteContent2;
        private System.Windows.Forms.PictureBox pictureBoxOpenLocation;
        private DevExpress.XtraWizard.WizardPage wizardPageChuncking;
        private Vista_Api.CommandLink commandLinkIgnore;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label labelHelpChopping;
        private System.Windows.Forms.GroupBox groupBoxChunkControls;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Button buttonCancelAddingVideo;
        private System.Windows.Forms.PictureBox pictureBoxProgressBar;
        private System.Windows.Forms.Label labelAddingContent;
        private Vista_Api.CommandLink commandLinkChunckSelected;
        private System.Windows.Forms.Label labelFilepath;
        private System.Windows.Forms.NumericUpDown numericUpDownNumberChunks;
        private System.Windows.Forms.Label labelVideoLength;
        private System.Windows.Forms.NumericUpDown numericUpDownChunkSizeSeconds;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlChunksize;
        private System.Windows.Forms.Label labelSecondsString;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TreeView treeViewUsedVideos;
        private Smideo.Toolbox toolbox2;
        private Smideo.Toolbox toolBoxChunks;
    }
}
