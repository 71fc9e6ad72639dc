// Runs the program's own start set-up once before the tests of this namespace (Globals.AppSettings
// can be set only once per process), and holds the small tools the tests share: a temporary
// folder, media made with ffmpeg, ffprobe, private fields and a message pump.
// (The set-up fixture sits in a namespace: one outside any namespace breaks the result report of
// NUnit 3.7.1 under the 3.16 console runner.)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace SmideoTests
{
    [SetUpFixture]
    public class SetUp
    {
        [OneTimeSetUp]
        public void RunProgramSetup()
        {
            Smideo.Program.Setup();
        }
    }

    internal static class TestTools
    {
        public static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "smideo-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// Runs ffmpeg with the given input options and writes file.
        /// </summary>
        public static string MakeMedia(string file, string inputArgs)
        {
            string strOutput = Run("ffmpeg", "-v error -nostdin -y " + inputArgs + " \"" + file + "\"");
            Assert.IsTrue(File.Exists(file), "ffmpeg made no " + file + ": " + strOutput);
            return file;
        }

        /// <summary>
        /// The first value of each ffprobe field (codec_name, channels, sample_rate, duration, ...)
        /// of the file; the program's backslash paths are given to ffprobe with '/'.
        /// </summary>
        public static Dictionary<string, string> Probe(string file)
        {
            string strOutput = Run("ffprobe", "-v error -show_entries stream=codec_name,channels,sample_rate:format=duration " +
                "-of default=noprint_wrappers=1 \"" + file.Replace('\\', '/') + "\"");
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in strOutput.Split('\n'))
            {
                int nEquals = line.IndexOf('=');
                if (nEquals > 0 && !values.ContainsKey(line.Substring(0, nEquals)))
                {
                    values[line.Substring(0, nEquals)] = line.Substring(nEquals + 1).Trim();
                }
            }
            return values;
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Handles window messages until done is true; false when timeoutMs passed first.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private static string Run(string program, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process process = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                string strOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return strOutput + error.Result;
            }
        }
    }
}
