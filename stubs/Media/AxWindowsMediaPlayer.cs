// Stand-in for AxWMPLib.AxWindowsMediaPlayer, the Windows Media Player ActiveX control: a plain
// control that shows which file is loaded, whether it plays and where; a timer moves the position
// while "playing" (there is no sound output) and the length comes from DexterLib.MediaDet.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls, IWMPSettings
    {
        private string m_strURL = "";
        private double m_dDuration;
        private double m_dPosition;
        private WMPPlayState m_playState = WMPPlayState.wmppsUndefined;
        private bool m_bMute;
        private int m_nVolume = 50;
        private readonly Timer m_timer = new Timer();
        // Measures the time played since m_dPosition was last brought up to date.
        private readonly Stopwatch m_swPlayed = new Stopwatch();

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
            m_timer.Interval = 250;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// The designer's saved ActiveX state; accepted and ignored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The media file. Setting it stops playback and loads the file without starting it.
        /// </summary>
        [DefaultValue("")]
        public string URL
        {
            get { return m_strURL; }
            // The real control starts playing a newly set URL by default, because its
            // settings.autoStart is true; this stub only loads the file and reports wmppsReady, so
            // playback waits for a call to play.
            set
            {
                Halt();
                m_strURL = value ?? "";
                m_dPosition = 0;
                m_dDuration = 0;
                if (m_strURL.Length > 0)
                {
                    try
                    {
                        DexterLib.MediaDet detector = new DexterLib.MediaDet();
                        detector.Filename = m_strURL;
                        m_dDuration = detector.StreamLength;
                    }
                    catch (Exception)
                    {
                        // Unreadable media has no length; playing it ends at once.
                    }
                }
                SetPlayState(m_strURL.Length > 0 ? WMPPlayState.wmppsReady : WMPPlayState.wmppsUndefined);
            }
        }

        [Browsable(false)]
        public IWMPControls Ctlcontrols
        {
            get { return this; }
        }

        [Browsable(false)]
        public IWMPSettings settings
        {
            get { return this; }
        }

        [Browsable(false)]
        public WMPPlayState playState
        {
            get { return m_playState; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        void IWMPControls.play()
        {
            if (m_strURL.Length == 0 || m_playState == WMPPlayState.wmppsPlaying)
            {
                return;
            }
            if (m_dPosition >= m_dDuration)
            {
                m_dPosition = 0;
            }
            m_swPlayed.Restart();
            m_timer.Start();
            SetPlayState(WMPPlayState.wmppsPlaying);
        }

        void IWMPControls.pause()
        {
            if (m_playState == WMPPlayState.wmppsPlaying)
            {
                Halt();
                SetPlayState(WMPPlayState.wmppsPaused);
            }
        }

        void IWMPControls.stop()
        {
            Halt();
            m_dPosition = 0;
            if (m_playState == WMPPlayState.wmppsPlaying || m_playState == WMPPlayState.wmppsPaused)
            {
                SetPlayState(WMPPlayState.wmppsStopped);
            }
            Invalidate();
        }

        double IWMPControls.currentPosition
        {
            get
            {
                UpdatePosition();
                return m_dPosition;
            }
            set
            {
                m_dPosition = Math.Max(0, value);
                m_swPlayed.Restart();
                Invalidate();
            }
        }

        /// <summary>
        /// mute and volume are only stored here and change nothing audible, unlike the real player,
        /// which applies them to its sound output.
        /// </summary>
        bool IWMPSettings.mute
        {
            get { return m_bMute; }
            set { m_bMute = value; }
        }

        int IWMPSettings.volume
        {
            get { return m_nVolume; }
            set { m_nVolume = value; }
        }

        /// <summary>
        /// Stops the clock, keeping the position reached.
        /// </summary>
        private void Halt()
        {
            UpdatePosition();
            m_timer.Stop();
            m_swPlayed.Reset();
        }

        private void UpdatePosition()
        {
            if (m_playState == WMPPlayState.wmppsPlaying)
            {
                m_dPosition += m_swPlayed.Elapsed.TotalSeconds;
                m_swPlayed.Restart();
            }
        }

        private void SetPlayState(WMPPlayState state)
        {
            Invalidate();
            if (state == m_playState)
            {
                return;
            }
            m_playState = state;
            if (PlayStateChange != null)
            {
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
            }
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            UpdatePosition();
            if (m_dPosition >= m_dDuration)
            {
                // At the end of the media the real player stops and rewinds.
                Halt();
                m_dPosition = 0;
                // The real player reports wmppsMediaEnded before it stops; this stub goes straight
                // from wmppsPlaying to wmppsStopped, so a handler waiting for the media-ended
                // state never sees it.
                SetPlayState(WMPPlayState.wmppsStopped);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = m_strURL.Length == 0 ? "" :
                Path.GetFileName(m_strURL.Replace('\\', '/')) + "\n" + m_playState.ToString().Substring(5) + "\n" +
                FormatTime(m_dPosition) + " / " + FormatTime(m_dDuration);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(text, Font, brush, ClientRectangle);
            }
        }

        private static string FormatTime(double seconds)
        {
            int total = (int)seconds;
            return (total / 60).ToString("00") + ":" + (total % 60).ToString("00");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
