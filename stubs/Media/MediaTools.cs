// Helpers for the media stand-ins: paths and command lines for the ffmpeg tools they run.
using System.Diagnostics;
using System.IO;

namespace MediaStandIns
{
    internal static class MediaTools
    {
        /// <summary>
        /// The program builds paths with backslashes; managed code finds them through MONO_IOMAP
        /// (which also makes File.Exists true for them), the ffmpeg tools need the native separator.
        /// </summary>
        internal static string NativePath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        internal static string Quote(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        internal static Process Start(string program, string arguments, bool redirectInput)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardInput = redirectInput;
            return Process.Start(psi);
        }

        /// <summary>
        /// Runs the program to its end and returns what it wrote to standard output.
        /// </summary>
        internal static string Run(string program, string arguments, out int exitCode)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            using (Process process = Process.Start(psi))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }
    }
}
