/*
 * Holds one stream URL with its format code and the picture size that code maps to, all set once
 * in the constructor. HtmlSmideo.GetFormattedUrlFromVideoUrl builds it from the number read after
 * "itag=" in a URL, and Pixel multiplies Width by Height to give one number for the size.
 */
using System;

namespace YouTube.Dynamic {
    /// <summary>
    /// Maps a format code to a picture size. Codes not listed leave Width and Height at 0, so Pixel
    /// is 0.
    /// </summary>
    public class YouTubeVideoUrl {

        /// <summary>
        /// When GetFormattedUrlFromVideoUrl has to search again further along the text, this still
        /// holds the first full URL it was given, not the shortened piece.
        /// </summary>
        public Uri Url { get; private set; }
        public ushort Height { get; private set; }
        public ushort Width { get; private set; }
        public int Format { get; private set; }
        public int Pixel {
            get {
                // ushort is widened to int, so the largest case, 4096 × 3072 = 12,582,912, fits.
                return Height * Width;
            }
        }

        public YouTubeVideoUrl(int format, string url) {
            // The Uri constructor throws on relative or malformed text before any size is set.
            Url = new Uri(url);
            // The code is stored even when it matches none of the branches below.
            Format = format;
            #region SWITCH
            // Several codes share a size: 35, 43 and 44 give 854 × 480, 22 and 45 give 1280 × 720,
            // and 37 and 46 give 1920 × 1080. Pixel alone therefore cannot tell these codes apart.
            if (format == 5) {
                Width = 400;
                Height = 240;
                return;
            }
            else if (format == 34) {
                Width = 640;
                Height = 360;
                return;
            }
            else if (format == 35) {
                Width = 854;
                Height = 480;
                return;
            }
            else if (format == 18) {
                Width = 480;
                Height = 360;
                return;
            }
            else if (format == 22) {
                Width = 1280;
                Height = 720;
                return;
            }
            else if (format == 37) {
                Width = 1920;
                Height = 1080;
                return;
            }
            else if (format == 38) {
                Width = 4096;
                Height = 3072;
                return;
            }
            else if (format == 43) {
                Width = 854;
                Height = 480;
                return;
            }
            else if (format == 45) {
                Width = 1280;
                Height = 720;
                return;
            }
            else if (format == 17) {
                Width = 176;
                Height = 144;
                return;
            }
            else if (format == 46) {
                Width = 1920;
                Height = 1080;
                return;
            }
            else if (format == 44) {
                Width = 854;
                Height = 480;
                return;
            }
            #endregion

        }
    }
}
