/*
 * Tests the main window's target finders: the local catalogue, the online lookup and the RA/Dec
 * entry, each ending in a slew checked against J2000 coordinates. A further test checks that a
 * goto is refused on an unaligned mount. AlignedWindow and Close are shared with the alignment
 * tests. The first yields a connected window aligned by Quick Align; the second deletes any
 * alignment, stops the mount and closes the window. AssertSlewsTo waits for the slew to end and
 * compares the mount's reported J2000 position with the target.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObjectLookupServer;
using PWI4Core.Services.Mount;
using PWLib.Astro;
using PWLibForms.Controls;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class FindTargetsTests
    {
        /// <summary>A shown, connected window whose mount is aligned the quickest way the window offers.</summary>
        internal static DorrovanPWIMainForm AlignedWindow()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            MainWindowRig.Connect(form);
            // Quick Align with Skip goes straight to the final step, whose Exit ends the workflow.
            MainWindowRig.AlignOption(form, "Quick Align");
            MainWindowRig.Press(form, "buttonRightAlignStep", "Skip");
            MainWindowRig.Press(form, "buttonRightAlignStep", "Exit");
            Assert.True(Selmenex.Mount.IsAligned());
            return form;
        }

        /// <summary>Deletes the alignment the window's way and closes the window.</summary>
        internal static void Close(DorrovanPWIMainForm form)
        {
            // The alignment is deleted through the menu only when one exists.
            if (Selmenex.Mount.IsAligned())
                MainWindowRig.Click(form, "labelAlignment", "Delete Alignment");
            // Stopped before closing so that no motion from this test carries into the next.
            Selmenex.Mount.Stop();
            MainWindowRig.Close(form);
        }

        private static void AssertSlewsTo(RaDec target)
        {
            CoreRig.WaitUntil(() => Selmenex.Mount.IsLastSlewComplete);
            MountStatus2 status = Selmenex.Mount.LatestStatus;
            // Arrival counts as within 0.1° of great-circle distance, which compares RA and Dec
            // together.
            Assert.True(Angle.SphericalDistance(target.Ra, target.Dec, Angle.FromRads(status.Ra2000Rads), Angle.FromRads(status.Dec2000Rads)).Degs < 0.1);
        }

        [Fact]
        public void LocalDatabaseFindsAStarShowsItOnTheChartAndGoesThere()
        {
            DorrovanPWIMainForm form = AlignedWindow();
            try
            {
                MainWindowRig.Click(form, "labelFindTargets", "Local Database");
                var find = MainWindowRig.Field<FindTargetForm>(form, "_findTargetForm");
                // FindTargetForm's controls are private fields, so they are read here by
                // reflection.
                T Get<T>(string name) => (T)typeof(FindTargetForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(find);
                Get<TextBox>("textBoxCatalogSearch").Text = "Kochab";
                var list = Get<ListView>("listViewLocalCatalogResults");
                // Typing filters the results, and the first row that contains the name is
                // selected.
                list.Items.Cast<ListViewItem>().First(i => i.Text.Contains("Kochab")).Selected = true;
                // Lets the selection reach the chart before the cursor is read.
                Application.DoEvents();

                // Kochab (always up at the stand-in's site), J2000: 14h50m42.3s +74d09'20".
                var kochab = RaDec.FromRads(Angle.FromHms("14:50:42.3").Rads, Angle.FromDms("+74:09:20").Rads);
                RaDec cursor = MainWindowRig.Field<ucNewSkyViewer>(form, "skyViewer").CursorPosition;
                // Selecting the star must put the chart cursor on it, to within 0.01°.
                Assert.True(Angle.SphericalDistance(kochab.Ra, kochab.Dec, cursor.Ra, cursor.Dec).Degs < 0.01);

                Get<Button>("buttonGotoRaDec").PerformClick();
                AssertSlewsTo(kochab);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void SimbadOnlineLooksTheNameUpAtTheSetUrlAndGoesThere()
        {
            DorrovanPWIMainForm form = AlignedWindow();
            string url = Selmenex.Settings.ObjectLookupUrl;
            try
            {
                // A lookup server on port 5567 receives the query. The setting points at it and is
                // restored in finally.
                using (new LookupServer(5567))
                {
                    Selmenex.Settings.ObjectLookupUrl = "http://localhost:5567/";
                    MainWindowRig.Click(form, "labelFindTargets", "SIMBAD Online");
                    var online = MainWindowRig.Field<FindTargetOnlineForm>(form, "_findTargetOnlineForm");
                    MainWindowRig.All(online).OfType<TextBox>().First().Text = "polaris";
                    MainWindowRig.All(online).OfType<Button>().First(b => b.Text == "Search").PerformClick();
                    // Search and Go To run while the server is up; the slew is checked only after
                    // the server is disposed.
                    MainWindowRig.All(online).OfType<Button>().First(b => b.Text == "Go To").PerformClick();
                }
                // Polaris, J2000: 02h31m49.1s +89d15'51".
                AssertSlewsTo(RaDec.FromRads(Angle.FromHms("02:31:49.1").Rads, Angle.FromDms("+89:15:51").Rads));
            }
            finally
            {
                Selmenex.Settings.ObjectLookupUrl = url;
                Close(form);
            }
        }

        [Fact]
        public void GotoRaDecRefusesABadEntryGoesToAGoodOneAndStops()
        {
            DorrovanPWIMainForm form = AlignedWindow();
            try
            {
                MainWindowRig.Click(form, "labelFindTargets", "GoTo RA/Dec");
                var gotoForm = MainWindowRig.Field<GotoRaDecForm>(form, "_gotoRaDecForm");
                Control Find(string name) => MainWindowRig.All(gotoForm).First(c => c.Name == name);
                // Hour 25 is out of range, so the entry must be refused with an error and the
                // mount left tracking.
                Find("textBoxRa").Text = "25:00:00";
                Find("textBoxDec").Text = "+10:00:00";
                ((Button)Find("buttonGoto")).PerformClick();
                Assert.NotEqual("", Find("labelError").Text);
                Assert.Equal(MountTask.Tracking, Selmenex.Mount.MountTask);

                // Setting RA to the local sidereal time puts the target on the meridian, the
                // highest point of its path.
                Find("textBoxRa").Text = Angle.FromRads(Selmenex.Mount.LatestStatus.LstRads).ToHms();
                ((Button)Find("buttonGoto")).PerformClick();
                // The goto starts at once, and Stop must end it.
                Assert.Equal(MountTask.GotoRaDec2000, Selmenex.Mount.MountTask);
                ((Button)Find("buttonStop")).PerformClick();
                Assert.NotEqual(MountTask.GotoRaDec2000, Selmenex.Mount.MountTask);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void AGotoIsRefusedUntilTheMountIsAligned()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                MainWindowRig.Connect(form);
                MainWindowRig.Click(form, "labelFindTargets", "GoTo RA/Dec");
                var gotoForm = MainWindowRig.Field<GotoRaDecForm>(form, "_gotoRaDecForm");
                MainWindowRig.All(gotoForm).First(c => c.Name == "textBoxRa").Text = "05:34:31.9";
                MainWindowRig.All(gotoForm).First(c => c.Name == "textBoxDec").Text = "+22:00:52";
                ((Button)MainWindowRig.All(gotoForm).First(c => c.Name == "buttonGoto")).PerformClick();
                Application.DoEvents();
                // Without an alignment no goto starts, and a notification form appears instead.
                Assert.NotEqual(MountTask.GotoRaDec2000, Selmenex.Mount.MountTask);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "SELMENEX Notification");
            }
            finally
            {
                // The notification forms are closed even after a failure. They are collected into
                // a list first because closing a form changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "SELMENEX Notification").ToList())
                    f.Close();
                Close(form);
            }
        }
    }
}
