/*
 * Holds one audio file's path, its measured length, a user duration and fade-in and fade-out
 * settings, each exposed as a property with attributes for a property grid. The constructor opens
 * the file with a MediaDet detector, takes its stream length as both the total and the user
 * duration, releases the detector, and then sets the fade defaults. Both fades start off, at level
 * 50, lasting 5 or half the duration, whichever is smaller. The Duration setter applies the same
 * half-duration cap to both fade durations, but only lowers them; raising Duration later leaves
 * them as they were.
 */
using System;
using System.Drawing.Imaging;
using System.ComponentModel;
using DexterLib;

namespace Smideo.Content
{
    /// <summary>
    /// Audio file.
    /// </summary>
    public class ContentAudioFile
    {
        String m_strFileName;
        Int32 m_nTotalDuration;
        Int32 m_nDuration;
        Boolean m_bFadeInEnabled;
        Int32 m_nFadeInDuration;
        Int32 m_nFadeInLevel;
        /// <summary>
        /// Unlike the other fields this one is public, so it can be set directly without going
        /// through FadeOutEnabled.
        /// </summary>
        public Boolean m_bFadeOutEnabled;
        Int32 m_nFadeOutDuration;
        Int32 m_nFadeOutLevel;

        /// <summary>
        /// Get name of audio file. Read-only.
        /// </summary>
        [Browsable(true)]
        [Category("General")]
        [ReadOnly(true)]
        [Description("The name of audio file. Read-only.")]
        [DisplayName("File name")]
        public String FileName { get { return this.m_strFileName; } }

        /// <summary>
        /// Get total duration. Read-only.
        /// </summary>
        [Browsable(true)]
        [Category("Behaviour")]
        [ReadOnly(true)]
        [Description("Total duration of audio file in seconds. Read-only.")]
        [DisplayName("Total duration")]
        public Int32 TotalDuration { get { return this.m_nTotalDuration; } }

        /// <summary>
        /// Get / set duration.
        /// </summary>
        [Browsable(true)]
        [Category("Behaviour")]
        [Description("User defined duration of audio file.")]
        [DisplayName("Duration")]
        public Int32 Duration {
            get { return this.m_nDuration; }
            set
            {
                this.m_nDuration = value;
                // Fades are capped at half the new duration so that fade-in and fade-out together
                // never exceed it.
                Int32 fadeDuration = 5;
                // Integer division drives the cap. A duration of 7 gives 3, which is below 5, so
                // both fades become 3. A duration of 10 gives 5, which is not below 5, so the
                // fades keep whatever values they had. A duration of 1 or 0 gives fades of 0.
                if (this.m_nDuration / 2 < fadeDuration)
                {
                    fadeDuration = this.m_nDuration / 2;
                    this.m_nFadeInDuration = fadeDuration;
                    this.m_nFadeOutDuration = fadeDuration;
                }
            }
        }

        /// <summary>
        /// Get / set is FadeIn enabled.
        /// </summary>
        [Browsable(true)]
        [Category("Fade In")]
        [Description("Is fade in effect enabled.")]
        [DisplayName("FadeIn enabled")]
        public Boolean FadeInEnabled { get { return this.m_bFadeInEnabled; } set { this.m_bFadeInEnabled = value; } }

        /// <summary>
        /// Get / set FadeIn duration.
        /// </summary>
        [Browsable(true)]
        [Category("Fade In")]
        [Description("Duration of fade in effect in seconds.")]
        [DisplayName("FadeIn Duration")]
        public Int32 FadeInDuration { get { return this.m_nFadeInDuration; } set { this.m_nFadeInDuration = value; } }

        /// <summary>
        /// Get / set FadeIn start level
        /// </summary>
        [Browsable(true)]
        [Category("Fade In")]
        [Description("The start level of fade in effect.")]
        [DisplayName("FadeIn start level")]
        public Int32 FadeInLevel { get { return this.m_nFadeInLevel; } set { this.m_nFadeInLevel = value; } }

        /// <summary>
        /// Get / set FadeOut enabled.
        /// </summary>
        [Browsable(true)]
        [Category("Fade Out")]
        [Description("Is FadeOut effect enabled.")]
        [DisplayName("FadeOut enabled")]
        public Boolean FadeOutEnabled { get { return this.m_bFadeOutEnabled; } set { this.m_bFadeOutEnabled = value; } }

        /// <summary>
        /// Get / set FadeOut duration.
        /// </summary>
        [Browsable(true)]
        [Category("Fade Out")]
        [Description("Duration of fade out effect in seconds.")]
        [DisplayName("FadeOut Duration")]
        public Int32 FadeOutDuration { get { return this.m_nFadeOutDuration; } set { this.m_nFadeOutDuration = value; } }

        /// <summary>
        /// Get / set FadeOut end level
        /// </summary>
        [Browsable(true)]
        [Category("Fade Out")]
        [Description("The end level of fade out effect.")]
        [DisplayName("FadeOut end level")]
        public Int32 FadeOutLevel { get { return this.m_nFadeOutLevel; } set { this.m_nFadeOutLevel = value; } }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="strFileName">Path to content file.</param>
        public ContentAudioFile(String strFileName)
        {
            Int32 fadeDuration = 5;
            this.m_strFileName = strFileName;

            MediaDet objMediaDet = null;
            // Setting Filename makes the detector open the media, which is needed before
            // StreamLength can be read.
            objMediaDet = new MediaDet();  //it's MediaDetClass since Dexterlib 1.0.0.3
            objMediaDet.Filename = strFileName;
            // The cast to Int32 sets both durations, so the user duration starts equal to the full
            // length until someone changes it.
            this.m_nTotalDuration = this.m_nDuration = (Int32)objMediaDet.StreamLength;
            // The detector holds the file open until it is released.
            if (System.Runtime.InteropServices.Marshal.IsComObject(objMediaDet))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objMediaDet);
            }
            // This is the same cap as in the Duration setter, worked out once here for the
            // defaults. For example, an 8-unit file gets fades of 4.
            if (this.m_nDuration / 2 < fadeDuration)
            {
                fadeDuration = this.m_nDuration / 2;
            }

            // Both fades start disabled, so the durations and levels set here have no effect until
            // someone enables them.
            this.m_bFadeInEnabled = false;
            this.m_nFadeInDuration = fadeDuration;
            this.m_nFadeInLevel = 50;
            this.m_bFadeOutEnabled = false;
            this.m_nFadeOutDuration = fadeDuration;
            this.m_nFadeOutLevel = 50;
        }
    }
}
