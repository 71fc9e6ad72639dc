/*
 * Builds the command-line options for converting a file into one of five target types and gives
 * the base Converter an output name with the matching extension appended. createArgs picks one
 * fixed option set from m_type; any other type gets an empty string.
 */
namespace Smideo
{
	public class VideoConverter : Converter
	{
        private ConversionType m_type;

        /// <summary>
        /// The extension comes from ConversionTypeToString, e.g. outFile clip becomes clip.wmv when
        /// the type maps to wmv.
        /// </summary>
        public VideoConverter(string inFile, string outFile, ConversionType type)
            : base(inFile, string.Format("{0}.{1}", outFile, ConversionTypeToString(type)))
        {
            this.m_type = type;
        }

        protected override string createArgs()
        {
            string args = string.Empty;

            // Each set ends in -y, which in the ffmpeg option syntax used here allows overwriting
            // an existing output.
            if (this.m_type == ConversionType.WMV)
            {
                args = @"-acodec libmp3lame -vcodec msmpeg4 -ab 192k -b 3000k -ar 44100 -y";
            }
            else if (this.m_type == ConversionType.MP4)
            {
                args = @"-f mp4 -r 29.97 -vcodec mpeg4 -b 3000k -acodec libmp3lame -ar 48000 -ab 192k -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method epzs -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -y";
            }
            else if (this.m_type == ConversionType.FLV)
            {
                args = @"-vcodec flv -f flv -b 3000k -ar 44100 -ab 192k -y";
            }
            else if (this.m_type == ConversionType.DVD_MPEG)
            {
                // DVD_MPEG uses a PAL DVD target at 4:3, while DVD_DIVX tags the stream DIVX at
                // 16:9; neither branch sets -b.
                args = @"-target pal-dvd -ps 2000000000 -aspect 4:3 -y";
            }
            else if (this.m_type == ConversionType.DVD_DIVX)
            {
                args = @"-vtag DIVX -aspect 16:9 -vcodec msmpeg4v2 -y";
            }

            // Empty when no branch matched.
            return args;
        }
	}
}
