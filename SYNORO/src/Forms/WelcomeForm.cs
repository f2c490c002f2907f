using System.Windows.Forms;

using PWI4Core;
using PWLib;

namespace SYNORO.Forms
{
    /// <summary>
    /// Greets the user at start-up and says this is a preview release. Shown on every start until
    /// the user asks to hide it for the running version.
    /// </summary>
    public class WelcomeForm : NoticeForm
    {
        public WelcomeForm()
            : base("Welcome", "Welcome to " + Personality.AppNameShort + " " + Personality.AppVersion,
                "This is a preview release: features may still change.\n\n" +
                "Connect to your mount from the Connect menu on the left, then align it from the Alignment menu. " +
                "Click an object on the sky chart to slew to it.",
                400, "Do not show again for this version")
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DoNotShowAgain)
            {
                SELMENEX.Settings.HidePreviewStatusMessageForVersion = AppVersion.AssemblyVersionAsString;
                SELMENEX.Settings.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
