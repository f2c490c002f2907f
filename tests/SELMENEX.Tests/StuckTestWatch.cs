using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELMENEX.Tests.MainWindow;
using Xunit.Sdk;

namespace SELMENEX.Tests
{
    /// <summary>
    /// A test still running after three minutes is stuck (a dialog nobody closes, a lock): the run prints its name,
    /// the windows open with their texts and every thread's stack (Mono's dump on SIGQUIT), then ends non-zero.
    /// A test that takes over 30 s is named with its time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class StuckTestWatchAttribute : BeforeAfterTestAttribute
    {
        private static string _test;
        private static readonly Stopwatch _running = new Stopwatch();

        static StuckTestWatchAttribute()
        {
            new Thread(() =>
            {
                while (_test == null || _running.Elapsed < TimeSpan.FromMinutes(3))
                    Thread.Sleep(5000);
                Console.WriteLine("STUCK: " + _test);
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        Console.WriteLine("  window " + f.GetType().Name + " '" + f.Text + "': "
                            + string.Join(" | ", MainWindowRig.All(f).Where(c => !string.IsNullOrWhiteSpace(c.Text)).Select(c => c.Text)));
                }
                catch (Exception e)
                {
                    Console.WriteLine("  windows not listed: " + e.Message);
                }
                Console.Out.Flush();
                Process.Start("kill", "-QUIT " + Process.GetCurrentProcess().Id);
                Thread.Sleep(3000);
                Process.GetCurrentProcess().Kill();
            }) { IsBackground = true }.Start();
        }

        public override void Before(MethodInfo methodUnderTest)
        {
            _running.Restart();
            _test = methodUnderTest.DeclaringType.Name + "." + methodUnderTest.Name;
        }

        public override void After(MethodInfo methodUnderTest)
        {
            if (_running.Elapsed > TimeSpan.FromSeconds(30))
                Console.WriteLine("SLOW: " + _test + " " + (int)_running.Elapsed.TotalSeconds + " s");
            _test = null;
        }
    }
}
