using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Smideo.Content
{
    /// <summary>
    /// Picture file.
    /// </summary>
    public class ContentPictureFile : ContentFile
    {
        public Int32 m_TimeToShow;

        /// <summary>
        /// Get / set show time.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [ReadOnly(false)]
        [Description("The to show picture in result video.")]
        public Int32 TimeToShow
        {
            get { return m_TimeToShow; }
            set { m_TimeToShow = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strFileName">Path to content file.</param>
        public ContentPictureFile(String strFileName)
            : base(strFileName, "picture")
        {
            this.m_TimeToShow = 5;

            // The full image is loaded only to make a 64x48 thumbnail. It is disposed at once so
            // the picture file is not held open for the item's lifetime.
            Image objFullImage = Image.FromFile(strFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar), false);

            this.m_Image = new Bitmap(objFullImage, 64, 48);
            objFullImage.Dispose();
            objFullImage = null;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="cf">ContentFile to copy from.</param>
        public ContentPictureFile(ContentPictureFile cf)
            : base(cf)
        {
            this.m_TimeToShow = cf.TimeToShow;
            // The copy gets its own Bitmap, so disposing one item's thumbnail does not affect the
            // other.
            this.m_Image = new Bitmap(cf.Image);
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

            ContentPictureFile cf = (ContentPictureFile)obj;
            if (this.TimeToShow != cf.TimeToShow)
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
    }
}
