/*
 * Builds the encoder argument string for converting an input file to MP3 at a chosen bitrate, and
 * gives the output path an .mp3 extension.
 */
using System;
using System.Windows.Forms;
using Smideo.Helpers;

namespace Smideo
{
    public class Mp3Converter : Converter
    {
        public enum Mp3Quality
        {
            /// <summary>
            /// Each value is the bitrate in kbit/s passed to -ab, so Normal gives 128k.
            /// </summary>
            Low = 64,
            Normal = 128,
            Optimal = 192,
            High = 256
        }

        private Mp3Quality m_quality;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="outFile">Output file</param>
        public Mp3Converter(String inFile, String outFile, Mp3Quality quality) : base(inFile, outFile + ".mp3")
        {
            m_quality = quality;
        }

        /// <summary>
        /// Obtains the arguments to convert to MP3
        /// </summary>
        protected override string createArgs()
        {
            // Besides the bitrate, the arguments request libmp3lame, 2 channels and 44100 Hz. They
            // also drop source metadata, ignore video and overwrite existing output.
            return String.Format("-acodec libmp3lame -ab {0}k -ac 2 -ar 44100 -map_metadata -1 -vn -y",
                Convert.ToInt32(m_quality).ToString());
        }
    }
}
