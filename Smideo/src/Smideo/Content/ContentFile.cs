using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.IO;

namespace Smideo.Content
{
    /// <summary>
    /// Base class for viewing in media pool and video result.
    /// </summary>
    public abstract class ContentFile
    {
        String m_strType;
        String m_strFileName;
        String m_strName;
        String m_strTitle;
        Color m_clrTitle;
        String m_strSubTitle;
        Color m_clrSubTitle;
        protected Image m_Image;

        /// <summary>
        /// Get content type. Read-only.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [ReadOnly(true)]
        [Description("The type of selected content. Read-only.")]
        [DisplayName("Content type")]
        public String Type { get { return m_strType; } }

        /// <summary>
        /// Get filename. Read-only.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [ReadOnly(true)]
        [Description("The file name of selected content. Read-only.")]
        public virtual String FileName { get { return m_strFileName; } }

        /// <summary>
        /// Get / set name.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [ReadOnly(false)]
        [Description("The name of selected content.")]
        public String Name { get { return m_strName; } set { m_strName = value; } }

        /// <summary>
        /// Get / set title.
        /// </summary>
        [Browsable(true)]
        [Category("Text")]
        [ReadOnly(false)]
        [Description("The title text to show over content .")]
        public String Title { get { return m_strTitle; } set { m_strTitle = value; } }

        /// <summary>
        /// Get / set title color.
        /// </summary>
        [Browsable(true)]
        [Category("Text")]
        [ReadOnly(false)]
        [Description("The title color.")]
        public Color TitleColor { get { return m_clrTitle; } set { this.m_clrTitle = value; } }

        /// <summary>
        /// Get / set sub-title.
        /// </summary>
        [Browsable(true)]
        [Category("Text")]
        [ReadOnly(false)]
        [Description("The sub title text to show over content .")]
        public String SubTitle { get { return this.m_strSubTitle; } set { this.m_strSubTitle = value; } }

        /// <summary>
        /// Get / set sub-title color.
        /// </summary>
        [Browsable(true)]
        [Category("Text")]
        [ReadOnly(false)]
        [Description("The sub title color.")]
        public Color SubTitleColor { get { return this.m_clrSubTitle; } set { this.m_clrSubTitle = value; } }

        /// <summary>
        /// Get / set is title text bold.
        /// </summary>
        public Boolean TitleTextBold { get; set; }

        /// <summary>
        /// Get / set title font.
        /// </summary>
        public String TitleTextFont { get; set; }

        /// <summary>
        /// Get / set title font size.
        /// </summary>
        public Int32 TitleTextSize { get; set; }

        /// <summary>
        /// Get / set is sub-title text bold.
        /// </summary>
        public Boolean SubTitleTextBold { get; set; }

        /// <summary>
        /// Get / set sub-title font.
        /// </summary>
        public String SubTitleTextFont { get; set; }

        /// <summary>
        /// Get / set sub-title font size.
        /// </summary>
        public Int32 SubTitleTextSize { get; set; }

        /// <summary>
        /// Get / set text vertical position.
        /// </summary>
        public String TextPositionVert { get; set; }

        /// <summary>
        /// Get / set text horizontal position.
        /// </summary>
        public String TextPositionHor { get; set; }

        /// <summary>
        /// Get / set is text position strong.
        /// </summary>
        public Boolean TextPositionStrong { get; set; }

        /// <summary>
        /// Get image.
        /// </summary>
        [Browsable(false)]
        [Category("General")]
        [ReadOnly(true)]
        [Description("The image for content .")]
        public Image Image
        {
            get { return this.m_Image; }
        }

        /// <summary>
        /// Compare two objects not taking Image into account.
        /// </summary>
        /// <param name="cf1">First object.</param>
        /// <param name="cf2">Second object.</param>
        /// <returns>Objects are equal or not.</returns>
        public static bool operator ==(ContentFile cf1, ContentFile cf2)
        {
            // Two nulls are equal; a null and a non-null are not.
            if ((Object)cf1 == null)
            {
                return ((Object)cf2 == null);
            }

            return cf1.Equals(cf2);
        }

        /// <summary>
        /// Compare two objects not taking Image into account.
        /// </summary>
        /// <param name="cf1">First object.</param>
        /// <param name="cf2">Second object.</param>
        /// <returns>Objects are equal or not.</returns>
        public static bool operator !=(ContentFile cf1, ContentFile cf2)
        {
            if ((Object)cf1 == null)
            {
                return !((Object)cf2 == null);
            }

            return !cf1.Equals(cf2);
        }

        /// <summary>
        /// Return concreate ContentFile.
        /// </summary>
        /// <param name="cf">ContentFile object to use as basic.</param>
        /// <returns>ContentFile object.</returns>
        public static ContentFile FromContentFile(ContentFile cf)
        {
            switch (cf.Type)
            {
                case "text":
                    return new ContentText((ContentText)cf);

                case "picture":
                    return new ContentPictureFile((ContentPictureFile)cf);

                case "video":
                    return new ContentVideoFile((ContentVideoFile)cf);

                case "videochunk":
                    return new ContentVideoChunk((ContentVideoChunk)cf);
            }

            return null;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strFileName">Path to content file.</param>
        /// <param name="strType">Type of content.</param>
        protected ContentFile(String strFileName, String strType)
        {
            this.m_strFileName = strFileName;
            // Name defaults to the file name without its folder, for example "a.jpg" for
            // "C:\pics\a.jpg".
            this.m_strName = System.IO.Path.GetFileName(this.m_strFileName);
            this.m_strType = strType;

            // The defaults are applied last, so they are the starting title styling of every new
            // item.
            this.defaultValues();
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strType">Type of content.</param>
        protected ContentFile( String strType)
        {
            this.m_strFileName = "";
            this.m_strName = "";
            this.m_strType = strType;
            this.m_strTitle = "";

            this.defaultValues();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="cf">ContentFile to copy from.</param>
        protected ContentFile(ContentFile cf)
        {
            // The copy shares the string values and copies the colors by value. The Image is not
            // copied here; each subclass sets its own.
            this.m_strFileName = cf.FileName;
            this.m_strName = cf.Name;
            this.m_strType = cf.Type;
            this.m_strTitle = cf.Title;
            this.m_clrTitle = cf.m_clrTitle;
            this.m_strSubTitle = cf.SubTitle;
            this.m_clrSubTitle = cf.m_clrSubTitle;

            this.SubTitleTextBold = cf.SubTitleTextBold;
            this.SubTitleTextFont = cf.SubTitleTextFont;
            this.SubTitleTextSize = cf.SubTitleTextSize;
            this.TextPositionVert = cf.TextPositionVert;
            this.TextPositionHor = cf.TextPositionHor;
            this.TextPositionStrong = cf.TextPositionStrong;
            this.TitleTextBold = cf.TitleTextBold;
            this.TitleTextFont = cf.TitleTextFont;
            this.TitleTextSize = cf.TitleTextSize;
        }

        /// <summary>
        /// Set up default values.
        /// </summary>
        private void defaultValues()
        {
            this.m_strTitle = "";
            this.m_clrTitle = Color.Gray;
            this.m_strSubTitle = "";
            this.m_clrSubTitle = Color.Gray;
            this.SubTitleTextBold = true;
            this.SubTitleTextFont = "Microsoft Sans Serif";
            this.SubTitleTextSize = 16;
            // "random" is the default for both text position axes.
            this.TextPositionVert = "random";
            this.TextPositionHor = "random";
            this.TextPositionStrong = false;
            this.TitleTextBold = true;
            this.TitleTextFont = "Times";
            this.TitleTextSize = 24;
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
            
            // Objects of different classes are never equal, even when they share all base fields.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            ContentFile cf = (ContentFile)obj;
            // Image is left out of the comparison, so two items differ only in their editable
            // settings. Name is also left out.
            if (this.Type != cf.Type)
            {
                return false;
            }

            if (this.FileName != cf.FileName)
            {
                return false;
            }

            if (this.Title != cf.Title)
            {
                return false;
            }

            if (this.TitleColor != cf.TitleColor)
            {
                return false;
            }

            if (this.SubTitle != cf.SubTitle)
            {
                return false;
            }

            if (this.SubTitleColor != cf.SubTitleColor)
            {
                return false;
            }

            if (this.SubTitleTextBold != cf.SubTitleTextBold)
            {
                return false;
            }

            if (this.SubTitleTextFont != cf.SubTitleTextFont)
            {
                return false;
            }

            if (this.SubTitleTextSize != cf.SubTitleTextSize)
            {
                return false;
            }

            if (this.TextPositionVert != cf.TextPositionVert)
            {
                return false;
            }

            if (this.TextPositionHor != cf.TextPositionHor)
            {
                return false;
            }

            if (this.TextPositionStrong != cf.TextPositionStrong)
            {
                return false;
            }

            if (this.TitleTextBold != cf.TitleTextBold)
            {
                return false;
            }

            if (this.TitleTextFont != cf.TitleTextFont)
            {
                return false;
            }

            if (this.TitleTextSize != cf.TitleTextSize)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Return hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // Built from the type and the file, which Equals compares and which never change, so
            // equal objects hash alike.
            return (this.Type + "|" + this.FileName).GetHashCode();
        }
    }
}
