// Stand-in for DexterLib.MediaDet, the DirectShow Editing Services media detector: ffprobe reads
// the length of a media file and ffmpeg writes single frames.
using System.Globalization;
using System.Runtime.InteropServices;
using MediaStandIns;

namespace DexterLib
{
    public class MediaDet
    {
        private string m_strFilename;
        private double m_dStreamLength;

        /// <summary>
        /// Setting the name probes the file; a file ffprobe cannot read throws, as the real
        /// detector does for broken media.
        /// </summary>
        public string Filename
        {
            get { return m_strFilename; }
            set
            {
                int exitCode;
                string output = MediaTools.Run("ffprobe",
                    "-v error -show_entries format=duration -of csv=p=0 " + MediaTools.Quote(MediaTools.NativePath(value)),
                    out exitCode);
                double length;
                if (exitCode != 0 ||
                    !double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out length))
                {
                    throw new COMException("The media file cannot be read: " + value);
                }
                m_strFilename = value;
                m_dStreamLength = length;
            }
        }

        /// <summary>
        /// Length of the media in seconds.
        /// </summary>
        public double StreamLength
        {
            get { return m_dStreamLength; }
        }

        /// <summary>
        /// Writes the frame at streamTime seconds, scaled to width x height, as a 24-bit BMP file.
        /// </summary>
        public void WriteBitmapBits(double streamTime, int width, int height, string filename)
        {
            int exitCode;
            MediaTools.Run("ffmpeg",
                "-v error -nostdin -y -ss " + streamTime.ToString(CultureInfo.InvariantCulture) +
                " -i " + MediaTools.Quote(MediaTools.NativePath(m_strFilename)) +
                " -frames:v 1 -s " + width + "x" + height + " -pix_fmt bgr24 -c:v bmp -f image2 " +
                MediaTools.Quote(MediaTools.NativePath(filename)),
                out exitCode);
            if (exitCode != 0)
            {
                throw new COMException("No frame could be written from " + m_strFilename);
            }
        }
    }
}
