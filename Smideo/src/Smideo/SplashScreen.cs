namespace Smideo
{
	using DevExpress.XtraEditors.Repository;
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// This Form can be shown as a splash screen for any application you need.
	/// After the Thread for this System.Windows.Forms.Form has been started, 
	/// you can control this splashscreen by the SplashForm property.
	/// </summary>
	public class SplashScreen : DevExpress.XtraEditors.XtraForm
	{
		#region Private Constants

		/// <summary>
		/// This Constant determines the threshold from which value on
		/// the Splash-opacity will be decreased instead of increased
		/// </summary>
		private const double diminishingThreshold = .01;

		/// <summary>
		/// This Constant determines the speed in which the
		/// Splash-form should disappear (Closing).
		/// To make it faster just increase the value
		/// </summary>
		private const double speed = .01;

		/// <summary>
		/// This Constant determines the value after from which
		/// on the Splash-Screen is "Closing"
		/// </summary>
		private const double thresholdToClose = .99;

		#endregion Private Constants

		#region Private Static Fields

		/// <summary>
		/// contains a reference to the Splash-Screen-form
		/// </summary>
		private static SplashScreen frmSplash;

		/// <summary>
		/// contains a reference to the thread in which the Splash-
		/// Screen appears
		/// </summary>
		private static Thread ms_oThread;

		/// <summary>
		/// this Variable states whether the Splash-Screen-form is already
		/// closing
		/// </summary>
		private bool isClosing;

		/// <summary>
		/// indicates whether the Splash-Screen-form should Close or not
		/// MUST be STATIC because after execution of <see cref="ShowForm"/> a new
		///  <see cref="SplashScreen"/> is created
		/// </summary>
		private static bool staticWantsToClose;

		/// <summary>
		/// this Variable states whether the Splash-Screen-form should close
		/// </summary>
		private bool wantsToClose;

		#endregion Private Static Fields

		#region Private Constructors

		/// <summary>
		/// Standard constructor for the Splash-Screen form
		/// </summary>
		public SplashScreen()
		{
			// The fade-in starts as soon as the form is built. Opacity rises from the designer
			// value 0.1 by 0.01 per 10 ms tick and stops at 0.99, so it takes about 89 ticks.
			this.InitializeComponent();
			    // intializes all elements of the form
			Control.CheckForIllegalCrossThreadCalls = false; 
			    // necessary to change values of controls from another thread
			this.timerOpacity.Enabled = true;                 
			    // starts the opacity-timer so it will appear (fade in)
			if (WindowsVersionInfo.Version == WindowsVersion.WinXP)
			{
			    // Only on Windows XP is the picture background set to white. Elsewhere it keeps
			    // the designer's DarkOliveGreen, which is also the form's TransparencyKey.
			    this.pictureEdit1.BackColor = Color.White;
			}
		}

		#endregion Private Constructors 

		#region Public Static Properties

		/// <summary>
		/// Gets a referece to the Splash-Screen-form
		/// </summary>
		public static SplashScreen SplashForm
		{
			// This is null until ShowForm has run on the splash thread. A caller may still see
			// null just after ShowSplashScreen returns, because the thread starts asynchronously.
			get { return frmSplash; }
		}

		#endregion Public Static Properties

		#region Private Methods

		/// <summary>
		/// Private helper for localization - Not used!
		/// </summary>
		private void Localize()
		{
		}

		/// <summary>
		/// Static method - called by the <see cref="ShowSplashScreen"/>
		/// this method shows (starts) the SplashScreen
		/// </summary>
		private static void ShowForm()
		{
			// Runs on the splash thread. The instance is created there, so its controls and timer
			// belong to that thread's message loop.
			frmSplash = new SplashScreen();
			// CloseForm may have been called before this instance existed. Copying the static flag
			// makes that early request take effect once full opacity is reached.
			if (staticWantsToClose)
			{
				frmSplash.wantsToClose = true;
			}
			// Blocks the splash thread in its own message loop until the form closes.
			Application.Run(frmSplash);
		}

		#endregion Private Methods

		#region Public Static Methods

		/// <summary>
		/// A static method that sends a message to the Splash-Screen to close itself
		/// </summary>
		public static void CloseForm()
		{
			// Set before the null check so that a close request arriving before the form exists is
			// not lost.
			staticWantsToClose = true; 
			    // static variable needed because after execution of this method
			    // the threadfunction creates a new instance of SplashScreen
			    // so normal attribute wantsToClose would be false again!
			if (frmSplash == null)
			{
				return;
			}
			// The form and its timer belong to the splash thread, so the request runs there.
			MethodInvoker close = delegate
			{
				frmSplash.wantsToClose = true; 
				    // demand to activate the fade out behaviour
				frmSplash.timerOpacity.Enabled = true; 
				    // i don't know why but this timer has to be enabled here...
			};
			if (frmSplash.InvokeRequired)
				frmSplash.Invoke(close);
			else
				close();
		}

		/// <summary>
		/// A static method that sends a message to the Splash-Screen to close itself
		/// </summary>
		public static void ForceCloseForm()
		{
			// Unlike CloseForm, this sets no static flag, so a call made before the form exists
			// has no effect.
			if (frmSplash == null)
			{
				return;
			}
			MethodInvoker close = delegate
			{
				frmSplash.wantsToClose = true;
				// With isClosing set, the tick handler no longer waits for 0.99. It lowers opacity
				// from its current value and closes the form at 0.02 or below.
				frmSplash.isClosing = true; 
				    // force form to close without fade out
				frmSplash.timerOpacity.Enabled = true; 
				    // i don't know why but this timer has to be enabled here...
			};
			if (frmSplash.InvokeRequired)
				frmSplash.Invoke(close);
			else
				close();
		}

		/// <summary>
		/// This static method runs in an own thread and displays the 
		/// form from which only one instance can be created.
		/// </summary>
		public static void ShowSplashScreen()
		{
			ShowSplashScreen(null);
		}

		/// <summary>
		/// This static method runs in an own thread and displays the 
		/// form from which only one instance can be created.
		/// </summary>
        /// <param name="versionString">Human readable version string</param>
		public static void ShowSplashScreen(string versionString)
		{
		    // Stored even when a form already exists. It is read only in SplashScreen_Shown, so a
		    // later call does not change a splash already on screen.
		    versionstring = versionString;
			if (frmSplash != null)
			{
				return; // don't open a second instance
			}
			ms_oThread = new Thread(ShowForm);
			// As a background thread it does not keep the process alive if the application exits
			// while the splash is open.
			ms_oThread.IsBackground = true;
			ms_oThread.Start();
		}

		public static void SetStatus(string newStatus)
		{
		}

		#endregion Public Static Methods


	    #region Event Handlers

		/// <summary>
		/// Handles the fade in and out event
		/// </summary>
		/// <param name="sender">the sender of this event</param>
		/// <param name="e">the arguments</param>
		private void timerOpacity_Tick(object sender, System.EventArgs e)
		{
            // A close request takes effect only at 0.99 or above, so the splash always finishes
            // fading in before it fades out.
            if (wantsToClose && Opacity >= thresholdToClose)
            {
                isClosing = true;
            }
			// if opacity is full -> stop opacity-timer (splash remains visible)!
			if (Opacity >= thresholdToClose && !isClosing)
			{
				// The timer stops at full opacity. CloseForm and ForceCloseForm must re-enable it,
				// otherwise no tick would ever start the fade-out.
				this.timerOpacity.Enabled = false;
			}
			// if splashform is closing -> close it if opacity reaches a minimum value 
			// -> after this splash vanishes again
			if (isClosing && Opacity <= .02)
			{
				// Checked before the decrement, so the form closes on the first tick at which
				// opacity is 0.02 or less.
				this.Close();
				return;
			}
			//otherwise increase or decrease opacity depending on whether it is closing or not
			if (!isClosing)
			{
				Opacity += speed;
				// Activate runs on every fade-in tick, not just once.
				Activate();
                // HACK: splashscreen takes control and shows itself -> otherwise 
                // sometimes it would be "masked" by owner form and you would not see it!
			}
			else
			{
				Opacity -= speed;
			}
			// if opacity becomes negative -> splash form wasn't shown properly -> close it
			if (Opacity <= -.1) 
			{
				this.Close();
			}
		}

		#endregion Event Handlers 


		private void SplashScreen_Shown(object sender, System.EventArgs e)
		{
		    if (string.IsNullOrEmpty(versionstring))
		    {
		        this.label1.Visible = false; // hide, if no version information was provided
            }
		    else
		    {
                // Commas become dots: "1,2,3" is shown as "1.2.3".
                this.label1.Text = versionstring.Replace(",",".");
            }
        }
        #region Dispose if necessary

        /// <summary>
        /// Dispose any unmanaged resources associated with this form
        /// </summary>
        /// <param name="disposing">True if called by plattform when disposing managed and unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose if necessary

        #region Windows Forms Designer generated code

        /// <summary>
		/// This Method instances all elements of the <see cref="SplashScreen"/>-Form
		/// and sets their properties
		/// DO NOT TOUCH !!! - This code was generated by the designer!
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.timerOpacity = new System.Windows.Forms.Timer(components);
            this.label1 = new System.Windows.Forms.Label();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 10;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.EditValue = global::Smideo.Properties.Resources.simpleSplashScreen;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(283, 186);
            this.pictureEdit1.TabIndex = 0;
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(283, 186);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureEdit1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Opacity = 0.1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = System.Drawing.Color.DarkOliveGreen;
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion Windows Forms Designer generated code

		#region Private Fields

		/// <summary>
		/// Written by ShowSplashScreen on the caller's thread and read in SplashScreen_Shown on the
		/// splash thread.
		/// </summary>
		private static string versionstring;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Timer timerOpacity;
      private DevExpress.XtraEditors.PictureEdit pictureEdit1;
      private System.Windows.Forms.Label label1;

		#endregion Private Fields
	}
}
