// Runs the program's own start set-up once before the tests of this namespace (Globals.AppSettings
// can be set only once per process), and holds the small tools the tests share: a temporary
// folder, media made with ffmpeg, ffprobe, private fields, a message pump and the answering of
// message boxes.
// (The set-up fixture sits in a namespace: one outside any namespace breaks the result report of
// NUnit 3.7.1 under the 3.16 console runner.)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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

    /// <summary>
    /// While it lives, a timer on the test's thread (it ticks in the program's modal loops too)
    /// hands each open window that matches, once, to an action run on that window's own thread.
    /// </summary>
    internal sealed class ModalHandler : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_handled = new HashSet<Form>();
        private readonly Func<Form, bool> m_match;
        private readonly Action<Form> m_handle;

        /// <summary>
        /// The texts of the message boxes answered, in order.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public ModalHandler(Func<Form, bool> match, Action<Form> handle)
        {
            m_match = match;
            m_handle = handle;
            m_timer.Interval = 100;
            m_timer.Tick += delegate { HandleOpenWindows(); };
            m_timer.Start();
        }

        /// <summary>
        /// Answers every message box with the given answer where it offers it (by default No,
        /// so a changed new project is closed without saving), otherwise with its first button,
        /// and notes its text.
        /// </summary>
        public static ModalHandler MessageBoxes(string answer = "No")
        {
            ModalHandler handler = null;
            handler = new ModalHandler(f => f.GetType().DeclaringType == typeof(MessageBox), delegate(Form box)
            {
                handler.Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                List<Button> buttons = box.Controls.OfType<Button>().ToList();
                (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons[0]).PerformClick();
            });
            return handler;
        }

        private void HandleOpenWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!m_handled.Contains(form) && form.Visible && m_match(form))
                {
                    m_handled.Add(form);
                    form.BeginInvoke(new MethodInvoker(delegate { m_handle(form); }));
                }
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
