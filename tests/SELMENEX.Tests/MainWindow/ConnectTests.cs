/*
 * Checks the main window's connection menu. Connecting through either link reveals the device
 * labels and disconnecting hides them. The WiFi link shows a firewall notice until the notice is
 * turned off, the utilities menu reconnects a lost focuser, and a session left parked offers to
 * unpark on connect. Settings that a test changes are put back and saved in finally because they
 * persist in the shared settings.
 */
using System.Linq;
using System.Windows.Forms;
using PWI4Core.Services;
using PWLibForms.Forms;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class ConnectTests
    {
        [Theory]
        [InlineData("Mount USB")]
        [InlineData("Hand Controller")]
        public void ConnectShowsTheDevicesAndDisconnectHidesThem(string link)
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                MainWindowRig.Click(form, "labelConnect", link);
                // Both the mount and the GPS must report Connected before the labels are checked.
                CoreRig.WaitUntil(() => Selmenex.Connection.Status == ConnectionStatus.Connected && Selmenex.Connection.GpsStatus == ConnectionStatus.Connected);
                // Lets queued UI updates from the connection events run before visibility is read.
                Application.DoEvents();
                foreach (string label in new[] { "labelMountControls", "labelStarsense", "labelFocuser", "labelGps", "labelAlignment" })
                    Assert.True(MainWindowRig.Field<Control>(form, label).Visible, label);
                // The GPS label must also be enabled, not just visible.
                Assert.True(MainWindowRig.Field<Control>(form, "labelGps").Enabled);

                MainWindowRig.Click(form, "labelConnect", "Disconnect");
                // The status must read Disconnected by the time the click returns. The labels may
                // hide later, hence the wait.
                Assert.Equal(ConnectionStatus.Disconnected, Selmenex.Connection.Status);
                CoreRig.WaitUntil(() => !MainWindowRig.Field<Control>(form, "labelMountControls").Visible);
                Assert.False(MainWindowRig.Field<Control>(form, "labelFocuser").Visible);
                // Mount USB is offered again, so the window can reconnect.
                Assert.Contains("Mount USB", MainWindowRig.Menu(form, "labelConnect").Select(c => c.Text));
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void WiFiShowsTheFirewallNoticeUntilItIsTurnedOff()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                // Forced on so the notice appears whatever earlier runs left.
                Selmenex.Settings.ShowFireWallWarningMessage = true;
                // Armed before the click. It ticks the notice's only checkbox and closes the
                // notice, which must turn the setting off.
                MainWindowRig.WhenFormOpens<FirewallWarningForm>(f =>
                {
                    MainWindowRig.All(f).OfType<CheckBox>().Single().Checked = true;
                    f.Close();
                });
                MainWindowRig.Click(form, "labelConnect", "WiFi");
                Assert.False(Selmenex.Settings.ShowFireWallWarningMessage);
                CoreRig.WaitUntil(() => Selmenex.Connection.Status == ConnectionStatus.Connected);
            }
            finally
            {
                Selmenex.Settings.ShowFireWallWarningMessage = true;
                Selmenex.Settings.Save();
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void UtilitiesSearchAgainForALostAccessory()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                Assert.DoesNotContain("Connect Focuser", MainWindowRig.Menu(form, "labelUtilities").Select(c => c.Text));
                // Marks only the focuser as disconnected, through reflection, so the utilities
                // menu should now offer to connect it.
                typeof(ConnectionService).GetProperty("FocuserStatus").SetValue(Selmenex.Connection, ConnectionStatus.Disconnected);
                MainWindowRig.Click(form, "labelUtilities", "Connect Focuser");
                Assert.Equal(ConnectionStatus.Connected, Selmenex.Connection.FocuserStatus);
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void AfterAParkedSessionTheMountIsUnparkedWhenTheUserAgrees()
        {
            // Parks a connected mount, records the park in saved settings and disconnects, leaving
            // the state that a new window finds at startup.
            CoreRig.Connected().ParkHere();
            Selmenex.Settings.MountWasParked = true;
            Selmenex.Settings.Save();
            Selmenex.Connection.Disconnect();
            string question = null;
            // Armed before the window opens, since the unpark question comes up while it connects;
            // the caption is kept for the assertion.
            MainWindowRig.WhenFormOpens<ThemedMessageBox>(b =>
            {
                question = b.Caption;
                MainWindowRig.Press(b, "Un-Park");
            });
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                Assert.Equal("Ready to unpark mount", question);
                Assert.NotEqual(PWI4Core.Services.Mount.MountTask.Parked, Selmenex.Mount.MountTask);
                // Unparking must also turn tracking back on.
                Assert.True(Selmenex.Mount.TrackingEnabled);
            }
            finally
            {
                // Reset and saved so later windows don't ask to unpark.
                Selmenex.Settings.MountWasParked = false;
                Selmenex.Settings.Save();
                MainWindowRig.Done(form);
            }
        }
    }
}
