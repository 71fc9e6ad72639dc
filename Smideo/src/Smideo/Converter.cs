using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Smideo
{
    /// <summary>
    /// Base of the media converters: runs ffmpeg on a background thread with the arguments the
    /// subclass builds, and reports its output lines and its end.
    /// </summary>
    public abstract class Converter
    {
        public enum ConversionType
        {
            AVI,
            WMV,
            MP4,
            FLV,
            DVD_MPEG,
            DVD_DIVX
        }

        public delegate void OutputEventHandler(Converter converter, string text);

        /// <summary>
        /// Raised on the converter's thread for every line ffmpeg writes.
        /// </summary>
        public event OutputEventHandler Output;

        /// <summary>
        /// Raised on the converter's thread when ffmpeg has ended, whether it succeeded or not.
        /// </summary>
        public event EventHandler Completed;

        private readonly string m_strInFileName;
        private readonly string m_strOutFileName;

        protected Converter(string inFile, string outFile)
        {
            m_strInFileName = inFile;
            m_strOutFileName = outFile;
        }

        public string OutFileName
        {
            get { return m_strOutFileName; }
        }

        /// <summary>
        /// The ffmpeg options placed between the input and the output file.
        /// </summary>
        protected abstract string createArgs();

        /// <summary>
        /// File extension of the conversion type, without the dot.
        /// </summary>
        public static string ConversionTypeToString(ConversionType type)
        {
            switch (type)
            {
                case ConversionType.WMV:
                    return "wmv";
                case ConversionType.MP4:
                    return "mp4";
                case ConversionType.FLV:
                    return "flv";
                case ConversionType.DVD_MPEG:
                    return "mpg";
                default:
                    return "avi";
            }
        }

        /// <summary>
        /// Starts ffmpeg and returns; a program that cannot be started throws here. Output and
        /// Completed follow on a background thread.
        /// </summary>
        public void ConvertAsync()
        {
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg",
                "-nostdin -i " + Quote(m_strInFileName) + " " + createArgs() + " " + Quote(m_strOutFileName));
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = true;
            Process process = Process.Start(psi);

            Thread thread = new Thread(delegate()
                {
                    string line;
                    while ((line = process.StandardError.ReadLine()) != null)
                    {
                        if (Output != null)
                        {
                            Output(this, line);
                        }
                    }
                    process.WaitForExit();
                    process.Dispose();
                    if (Completed != null)
                    {
                        Completed(this, EventArgs.Empty);
                    }
                });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The program joins paths with backslashes; ffmpeg gets them with the native separator.
        /// </summary>
        private static string Quote(string path)
        {
            return "\"" + path.Replace('\\', Path.DirectorySeparatorChar) + "\"";
        }
    }
}
