using System;
using System.Drawing;
using System.IO;
using DexterLib;

namespace Smideo.Helpers
{
    /// <summary>
    /// Takes single frames out of video files through the DirectShow media detector.
    /// </summary>
    static class VideoFrameGrabber
    {
        /// <summary>
        /// The frame at the given second, scaled to size. It is written to a temporary bitmap
        /// file, copied into memory and the file is deleted. Broken media throws.
        /// </summary>
        public static Image CaptureImageFromVideo(string file, int seconds, Size size)
        {
            MediaDet media = new MediaDet();
            media.Filename = file;

            string strTempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".bmp");
            try
            {
                media.WriteBitmapBits(seconds, size.Width, size.Height, strTempFile);
                using (Image image = Image.FromFile(strTempFile))
                {
                    return new Bitmap(image);
                }
            }
            finally
            {
                if (File.Exists(strTempFile))
                {
                    File.Delete(strTempFile);
                }
            }
        }
    }
}
