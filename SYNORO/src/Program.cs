/*
 * Starts the application. Main registers an assembly resolver backed by an archive file, and only
 * then calls RealMain. RealMain sets the invariant culture, installs crash-report handlers and
 * runs the main form through a single-instance guard. If another instance is already running, that
 * instance is brought forward instead, or a message is shown.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using NLog;
using System.Globalization;

using SYNORO.Forms;
using PWLibForms.Forms;
using PWLib;

namespace SYNORO
{
    /// <summary>
    /// Static class Program that forms the stated entry point of the application.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The resolver is registered before anything else runs, so assemblies needed later can
            // be found in the archive.
            var archiveLoader = new EncodeAssemblies.AssemblyArchiveLoader("app.eaa");

            archiveLoader.RegisterAssemblyResolver();

            RealMain(args);         
        }

        /// <summary>
        /// Called from Main() to start the real Main for the application, after the assembly resolver has been registered.
        /// </summary>
        /// <param name="args">
        /// Command line arguments, passed from the Main() method.
        /// </param>
        private static void RealMain(string[] args)
        {
            // The invariant culture makes number and date formatting and parsing on this thread
            // independent of the machine's regional settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            SingleInstanceApp oApp = new SingleInstanceApp("DorrovanPWISingleInstanceMutex");
            // When another instance exists, it is shown if possible, and the message appears only
            // if that fails.
            oApp.AppAlreadyRunning += () =>
            {
                if (!SingleInstanceApp.ShowOtherInstance())
                {
                    MessageBox.Show(
                        "Another copy of " + Personality.AppNameShort + " is already running", 
                        Personality.AppNameShort + " already running", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                }
            };
            oApp.RunApp += () =>
            {
                // Code common to all the apps
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                DorrovanPWIMainForm mainForm = new DorrovanPWIMainForm();
                // A "/minimized" argument starts the main form minimized.
                if (Array.IndexOf(args, "/minimized") >= 0)
                {
                    mainForm.WindowState = FormWindowState.Minimized;
                }
                Application.Run(mainForm);
            };

            // Exceptions on the UI thread open a crash form that allows carrying on. Abort exits
            // with code 1.
            Application.ThreadException += Application_ThreadException;
            // Any other unhandled exception shows a crash form that cannot continue, and the
            // process then exits with code 1.
            AppDomain.CurrentDomain.UnhandledException += AppDomain_CurrentDomain_UnhandledException;
            PWLibForms.GuiUtil.SetDefaultFormIcon();

            oApp.Run();

        }

        #region Startup Callbacks
        
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            using (CrashReportForm f = new CrashReportForm(e.Exception))
            {
                f.CanContinueRunning = true;
                DialogResult dr = f.ShowDialog();

                if (dr == DialogResult.Abort)
                {
                    Environment.Exit(1);
                }
            }
        }

        static void AppDomain_CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The report runs in its own message loop on a new thread, and Join keeps the process
            // alive until that form closes.
            Thread crashReportThread = new Thread(
                new ThreadStart(
                    delegate()
                    {
                        CrashReportForm f = new CrashReportForm(e.ExceptionObject as Exception);
                        f.CanContinueRunning = false;
                        Application.Run(f);
                    }
                    )
                );

            crashReportThread.Start();
            crashReportThread.Join();

            Environment.Exit(1);

        }
        #endregion
    }
}
