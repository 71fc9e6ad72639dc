// Stand-in for the GrabberLib DesktopCapturer COM screen recorder: ffmpeg records the chosen area
// of the X display into OutputFile (MPEG-4 in AVI).
using System.Diagnostics;
using MediaStandIns;

namespace GrabberLib
{
    public class DesktopCapturerStandIn : DesktopCapturer
    {
        private ushort m_nLeft, m_nTop, m_nWidth, m_nHeight;
        private Process m_process;

        /// <summary>
        /// The .avi file to write; set before Start (the real component has no such member).
        /// </summary>
        public string OutputFile { get; set; }

        public void SetRect(ushort nLeft, ushort nTop, ushort nWidth, ushort nHeight)
        {
            m_nLeft = nLeft;
            m_nTop = nTop;
            m_nWidth = nWidth;
            m_nHeight = nHeight;
        }

        public void GetRect(out ushort nLeft, out ushort nTop, out ushort nWidht, out ushort nHeight)
        {
            nLeft = m_nLeft;
            nTop = m_nTop;
            nWidht = m_nWidth;
            nHeight = m_nHeight;
        }

        /// <summary>
        /// Starts recording; without a size set, the whole screen is recorded.
        /// </summary>
        public void Start()
        {
            string display = System.Environment.GetEnvironmentVariable("DISPLAY") ?? ":0";
            string arguments = "-v error -y -f x11grab -framerate 25";
            if (m_nWidth > 0 && m_nHeight > 0)
            {
                arguments += " -video_size " + m_nWidth + "x" + m_nHeight;
            }
            // The encoder needs even sizes, so an odd row or column is cut off.
            arguments += " -i " + MediaTools.Quote(display + "+" + m_nLeft + "," + m_nTop) +
                " -vf crop=trunc(iw/2)*2:trunc(ih/2)*2 -c:v mpeg4 -q:v 5 " +
                MediaTools.Quote(MediaTools.NativePath(OutputFile));
            m_process = MediaTools.Start("ffmpeg", arguments, true);
        }

        /// <summary>
        /// Ends the recording ('q' makes ffmpeg finish the file) and waits for it.
        /// </summary>
        public void Stop()
        {
            if (m_process == null)
            {
                return;
            }
            if (!m_process.HasExited)
            {
                m_process.StandardInput.Write('q');
                m_process.StandardInput.Close();
            }
            m_process.WaitForExit();
            m_process.Dispose();
            m_process = null;
        }
    }
}
