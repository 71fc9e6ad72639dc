using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using DexterLib;


namespace Smideo.Content
{
    /// <summary>
    /// Chunk of video.
    /// </summary>
    public class ContentVideoChunk : ContentFile, ICloneable
    {
        Int32 m_nStartTime;
        Int32 m_nUserStartTime;
        Int32 m_nLenght;
        Int32 m_nUserLenght;

        /// <summary>
        /// Get/set start time.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("The start time of video chunk in seconds.")]
        public Int32 StartTime { get { return m_nStartTime; } set { m_nStartTime = value; } }

        /// <summary>
        /// Get/set user start time.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("The start time of video chunk set by user in seconds.")]
        public Int32 UserStartTime { get { return m_nUserStartTime; } set { m_nUserStartTime = value; } }

        /// <summary>
        /// Get/set length.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("The length of video chunk in seconds.")]
        public Int32 Length { get { return m_nLenght; } set { m_nLenght = value; } }

        /// <summary>
        /// Get / set is using audio.
        /// </summary>
        public Boolean UseAudio { get; set; }
        
        /// <summary>
        /// Get/set user length.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("The length of video chunk set by user in seconds.")]
        public Int32 UserLength { get { return m_nUserLenght; } set { m_nUserLenght = value; } }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strFileName">Path to filename.</param>
        /// <param name="nStartTime">Start time of chunk.</param>
        /// <param name="nLength">Lenght chunk.</param>
        public ContentVideoChunk(String strFileName, Int32 nStartTime, Int32 nLength)
            : base(strFileName, "videochunk")
        {
            try
            {
                this.m_Image = Helpers.VideoFrameGrabber.CaptureImageFromVideo(this.FileName,
                    nStartTime, new Size(64, 48));
            }
            catch (Exception)
            {
                this.m_Image = null;
            }

            if (this.m_Image == null)
            {
                this.m_Image = Properties.Resources.picture64;
            }

            this.m_nStartTime = nStartTime;
            this.m_nUserStartTime = this.m_nStartTime;
            this.m_nLenght = nLength;
            this.m_nUserLenght = this.m_nLenght;

            // The display name is in minutes and seconds. For example, start 75 and length 130
            // give "Start:    01:15" on one line and "Length: 02:10s." on the next.
            this.Name = "Start:    " + (this.m_nStartTime / 60).ToString("00") + ":" +
                (this.m_nStartTime % 60).ToString("00") + "\r\n" +
                "Length: " + (this.m_nLenght / 60).ToString("00") + ":" +
                (this.m_nLenght % 60).ToString("00") + "s.";
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="cf">ContentFile to copy from.</param>
        public ContentVideoChunk(ContentVideoChunk cf)
            : base(cf)
        {
            // Unlike Clone, this gives the copy its own Bitmap.
            this.m_Image = new Bitmap(cf.Image);
            this.m_nStartTime = cf.StartTime;
            this.m_nUserStartTime = cf.UserStartTime;
            this.m_nLenght = cf.Length;
            this.m_nUserLenght = cf.UserLength;
            this.UseAudio = cf.UseAudio;
            // The name is set again here; the base copy constructor already copied it.
            this.Name = cf.Name;
        }

        /// <summary>
        /// Checks is objects are equalent.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal, False otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            ContentVideoChunk cf = (ContentVideoChunk)obj;
            if (this.StartTime != cf.StartTime)
            {
                return false;
            }

            if (this.UserStartTime != cf.UserStartTime)
            {
                return false;
            }

            if (this.Length != cf.Length)
            {
                return false;
            }

            if (this.UserLength != cf.UserLength)
            {
                return false;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Return hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region ICloneable Members

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>Clone.</returns>
        public object Clone()
        {
            // A shallow copy: the clone shares the same Image object and string references with
            // the original.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
