using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PWLib;
using SYNORO.Forms;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    /// <summary>The program's main window, opened as Program opens it, and its left-bar menus used as a user does.</summary>
    internal static class MainWindowRig
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A shown main window; the welcome form is marked as seen so that it does not wait for a click.</summary>
        public static DorrovanPWIMainForm Open()
        {
            CoreRig.Initialized();
            Selmenex.Settings.HidePreviewStatusMessageForVersion = AppVersion.AssemblyVersionAsString;
            Selmenex.Settings.Save();
            var form = new DorrovanPWIMainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the window for good; the core no longer tells it anything.</summary>
        public static void Close(DorrovanPWIMainForm form)
        {
            form.Dispose();
            Selmenex.User = null;
        }

        /// <summary>A field of the window, e.g. a control by its designer name.</summary>
        public static T Field<T>(DorrovanPWIMainForm form, string name)
        {
            return (T)typeof(DorrovanPWIMainForm).GetField(name, Private).GetValue(form);
        }

        /// <summary>Points at a left-bar label (e.g. "labelConnect") and returns the items of the menu that pops up.</summary>
        public static List<Control> Menu(DorrovanPWIMainForm form, string labelName)
        {
            Control label = Field<Control>(form, labelName);
            typeof(Control).GetMethod("OnMouseEnter", Private).Invoke(label, new object[] { EventArgs.Empty });
            Control popUp = Field<Control>(form, "_popUpMenu");
            return All(popUp).ToList();
        }

        /// <summary>Clicks the item of a left-bar menu whose text is given.</summary>
        public static void Click(DorrovanPWIMainForm form, string labelName, string itemText)
        {
            Menu(form, labelName).OfType<Button>().First(b => b.Text == itemText).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The next window that opens (modal or not) is handed to the action, on the window's thread.</summary>
        public static void WhenFormOpens<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                T opened = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (opened == null)
                    return;
                timer.Dispose();
                action(opened);
            };
            timer.Start();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>A main window whose mount is connected by USB through its Connect menu.</summary>
        public static DorrovanPWIMainForm OpenConnected()
        {
            DorrovanPWIMainForm form = Open();
            if (Selmenex.Connection.Status == PWI4Core.Services.ConnectionStatus.Connected)
                Selmenex.Connection.Disconnect();
            Click(form, "labelConnect", "Mount USB");
            CoreRig.WaitUntil(() => Field<bool>(form, "wasConnected"));
            return form;
        }

        /// <summary>Disconnects, closes the window's dialogs and lets go of the window.</summary>
        public static void Done(DorrovanPWIMainForm form)
        {
            Selmenex.Connection.Disconnect();
            Selmenex.User = null;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f != form)
                    f.Dispose();
            form.Dispose();
        }

        /// <summary>Clicks the button of a (message) window that has the given text.</summary>
        public static void Press(Form f, string text)
        {
            All(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>Connects the window's way (Connect, Mount USB) unless connected; the mount then as CoreRig leaves it.</summary>
        public static void Connect(DorrovanPWIMainForm form)
        {
            if (Selmenex.Connection?.Status != PWI4Core.Services.ConnectionStatus.Connected)
            {
                Click(form, "labelConnect", "Mount USB");
                CoreRig.WaitUntil(() => Selmenex.Connection.Status == PWI4Core.Services.ConnectionStatus.Connected);
            }
            CoreRig.Connected();
            // The accessories are found after the mount; an alignment waits for the GPS lock.
            CoreRig.WaitUntil(() => Selmenex.Connection.StarSenseStatus == PWI4Core.Services.ConnectionStatus.Connected
                && Selmenex.Connection.GpsStatus == PWI4Core.Services.ConnectionStatus.Connected && Selmenex.Gps.HasLock);
            CoreRig.WaitUntil(() => Field<Control>(form, "_alignSelectionPanel").Visible);
        }

        /// <summary>Clicks an alignment-step button once it shows the text given (the window's timer runs meanwhile).</summary>
        public static void Press(DorrovanPWIMainForm form, string buttonName, string text)
        {
            var button = Field<Button>(form, buttonName);
            CoreRig.WaitUntil(() => button.Visible && button.Text == text);
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Waits until the alignment step shown has the title given.</summary>
        public static void Step(DorrovanPWIMainForm form, string title)
        {
            var label = Field<Label>(form, "labelAlignTitle");
            CoreRig.WaitUntil(() => label.Visible && label.Text == title);
        }

        /// <summary>Clicks the item of the alignment menu (Perform Alignment) whose text is given.</summary>
        public static void AlignOption(DorrovanPWIMainForm form, string text)
        {
            All(Field<Control>(form, "flowLayoutPanelAlignOptions")).OfType<Button>().First(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Turns the sky chart to the position and clicks its middle, as a user clicks a star.</summary>
        public static void ClickSky(DorrovanPWIMainForm form, PWLib.Astro.RaDec raDec)
        {
            var sky = Field<PWLibForms.Controls.ucNewSkyViewer>(form, "skyViewer");
            sky.CenterOn(raDec.Ra.Rads, raDec.Dec.Rads);
            Application.DoEvents();
            typeof(Control).GetMethod("OnMouseClick", Private).Invoke(sky,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, sky.Width / 2, sky.Height / 2, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next file dialog with the path: under Mono a file dialog shows a form of its own, whose folder
        /// view is turned to the path's folder (it starts in the user's desktop folder, which a fresh machine may lack),
        /// whose name box is filled and whose Open/Save button is clicked.
        /// </summary>
        public static void WhenFileDialogOpens(string path)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null)
                    return;
                timer.Dispose();
                Control folderView = All(dialog).First(c => c.GetType().Name == "MWFFileView");
                folderView.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) })
                    .Invoke(folderView, new object[] { null, System.IO.Path.GetDirectoryName(path) });
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
            };
            timer.Start();
        }
    }
}
