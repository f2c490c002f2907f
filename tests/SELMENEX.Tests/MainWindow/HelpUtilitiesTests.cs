/*
 * Opens the main window, connected only for the WLAN test, and drives its Help and Utilities
 * menus. Windows opened by the menus are caught by WhenFormOpens handlers registered before each
 * click. Each handler reads what it needs into a captured local and closes its window, so the
 * assertions after the click check those locals. The WLAN test also disconnects and turns off the
 * firewall warning to reach the configuration window.
 */
using System.Linq;
using System.Windows.Forms;
using GamepadForms.SelmenexForms;
using PWLibForms.Forms;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class HelpUtilitiesTests
    {
        [Fact]
        public void HelpShowsTheVersionHistoryAndAbout()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                int versions = 0;
                // Counting the child controls only proves the window was built with content; any
                // nonzero count passes.
                MainWindowRig.WhenFormOpens<PWI4Core.Versioning.VersionHistoryForm>(f =>
                {
                    versions = MainWindowRig.All(f).Count();
                    f.Close();
                });
                MainWindowRig.Click(form, "labelHelp", "Version History");
                Assert.NotEqual(0, versions);

                string about = null;
                MainWindowRig.WhenFormOpens<AboutForm>(f =>
                {
                    // All control texts are joined into one string, so the version line is found
                    // wherever it sits in the window.
                    about = string.Join(" ", MainWindowRig.All(f).Select(c => c.Text));
                    f.Close();
                });
                MainWindowRig.Click(form, "labelHelp", "About");
                Assert.Contains("Version ", about);
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void UtilitiesOpenTheGamepadAndHotKeyWindows()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                // The gamepad at the configured user index is attached before the setup window is
                // opened.
                XInput.Gamepads.Attach(Selmenex.Settings.UserIndex);
                MainWindowRig.Click(form, "labelUtilities", "Gamepad Setup...");
                // Application.OpenForms is searched because the gamepad window is not read from a
                // field of the main form.
                Assert.Contains(Application.OpenForms.OfType<GamepadConfigForm>(), f => f.Visible);

                MainWindowRig.Click(form, "labelUtilities", "Hot Keys");
                var keys = MainWindowRig.All(MainWindowRig.Field<HotKeyForm>(form, "_hotKeyForm")).OfType<ListView>().Single();
                Assert.Contains(keys.Items.Cast<ListViewItem>(), i => i.Text == "Up arrow");
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void WlanSetUpIsRefusedWhileConnectedAndOpenedOtherwise()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                string refusal = null;
                // While connected, the refusal is identified by its caption rather than by its
                // message.
                MainWindowRig.WhenFormOpens<ThemedMessageBox>(b => { refusal = b.Caption; b.Close(); });
                MainWindowRig.Click(form, "labelUtilities", "WiFi WLAN Config...");
                Assert.Equal("Cannot Configure WiFi Module", refusal);

                MainWindowRig.Click(form, "labelConnect", "Disconnect");
                // Turned off so that the second click reaches the WLAN window; the finally block
                // sets it back to true, whatever its earlier value was.
                Selmenex.Settings.ShowFireWallWarningMessage = false;
                bool opened = false;
                MainWindowRig.WhenFormOpens<WlanWifiConfigForm>(f => { opened = true; f.Close(); });
                MainWindowRig.Click(form, "labelUtilities", "WiFi WLAN Config...");
                Assert.True(opened);
            }
            finally
            {
                Selmenex.Settings.ShowFireWallWarningMessage = true;
                MainWindowRig.Done(form);
            }
        }
    }
}
