using System;
using System.Threading;
using System.Windows.Forms;
using Smideo.Forms;
using Smideo.Helpers;

namespace Smideo
{
    /// <summary>
    /// The start: no argument opens the wizard on a new project, a project file opens the wizard
    /// on that project, and /options opens the settings window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { C.log(e.Exception); };
            AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e) { C.log((Exception)e.ExceptionObject); };

            // Mono's WindowsFormsSynchronizationContext marshals through one control made on its
            // first use; it is made here, on the thread of the windows, not on the splash screen's.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SplashScreen.ShowSplashScreen(Globals.Version);
            Setup();
            // Mono's drawing library takes one window thread at a time, so the splash screen's
            // thread is gone before the first window is made.
            SplashScreen.CloseForm();
            for (int i = 0; i < 100 && (SplashScreen.SplashForm == null || !SplashScreen.SplashForm.IsDisposed); i++)
                Thread.Sleep(50);

            Form form;
            if (args.Length == 0)
                form = new FormProject();
            else if (args[0] == "/options")
                form = new FormOptions();
            else
                form = new FormProject(args[0]);
            form.Shown += delegate { ThreadPool.QueueUserWorkItem(delegate { Globals.RunUpdateComponent(form); }); };
            if (form is FormOptions)
            {
                // The settings window is a dialog: its Close button ends it.
                form.ShowDialog();
                return;
            }
            // The wizard hides itself after a video is made; that ends the program.
            form.VisibleChanged += delegate { if (!form.Visible) form.Close(); };
            Application.Run(form);
        }

        /// <summary>
        /// Language, settings and content registry, as every window reads them.
        /// </summary>
        internal static void Setup()
        {
            Globals.Language = C.L;
            Globals.AppSettings = new AppSettings();
            Globals.AppSettings.Load();
            Globals.AppSettings.LoadAdditionalInfo();
        }
    }
}
