using System;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Smideo.Content
{
    /// <summary>
    /// Text only.
    /// </summary>
    public class ContentText : ContentFile
    {
        /// <summary>
        /// This field is public as well as TimeToShow, so code can change the show time without
        /// going through the property.
        /// </summary>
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
        /// Get filename of content. Read-only.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [ReadOnly(true)]
        [Description("The file name of selected content. Read-only.")]
        public override String FileName
        {
            get
            {
                // An empty slide reports an empty file name. Otherwise the title and sub-title are
                // joined by a blank line, so the File attribute stored elsewhere holds the slide
                // text itself.
                if (Title == "" && SubTitle == "")
                {
                    return "";
                }

                return Title + "\r\n\r\n" + SubTitle;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ContentText()
            : base("text")
        {
            this.Name = "Text";
            // Text slides show for 10 seconds by default; pictures show for 5.
            this.m_TimeToShow = 10;
            // Every text slide uses the same built-in resource image instead of a rendered
            // preview.
            this.m_Image = Properties.Resources.TextContent;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="cf">ContentFile to copy from.</param>
        public ContentText(ContentText cf)
            : base(cf)
        {
            this.m_TimeToShow = cf.TimeToShow;
            this.m_Image = Properties.Resources.TextContent;
        }

        /// <summary>
        /// Is objects are equalent.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal, False otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Checked before the cast below so that the cast cannot throw.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            ContentText cf = (ContentText)obj;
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
