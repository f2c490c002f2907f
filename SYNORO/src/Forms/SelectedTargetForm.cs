/*
 * Pop-up that shows a chart target's name and caller-supplied rows of facts, with buttons that
 * hide it and then raise GotoClicked, or AddToModelClicked with the current TargetName and
 * TargetRaDec. The caller sets those two properties, clears and refills the rows with ClearRows
 * and AddRow, and places the form itself, since the start position is manual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PWLib.Astro;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// The pop-up beside a target clicked on the sky chart: its name, a table of facts about it,
    /// and buttons to slew there or to add it to the pointing model.
    /// </summary>
    public class SelectedTargetForm : Form
    {
        private readonly Label labelName = new Label { AutoSize = true, Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold) };
        private readonly TableLayoutPanel tableRows = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
        private string _targetName;

        public event Action GotoClicked;

        /// <summary>Raised with TargetName and TargetRaDec.</summary>
        public event Action<string, RaDec> AddToModelClicked;

        public SelectedTargetForm(Form owner)
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(5) };
            var buttonGoto = new Button { Text = "Goto", AutoSize = true };
            var buttonModel = new Button { Text = "Add to Model", AutoSize = true };
            // Hiding before raising the event puts the pop-up out of the way before the handler's
            // work begins.
            buttonGoto.Click += (o, e) =>
            {
                Hide();
                GotoClicked?.Invoke();
            };
            buttonModel.Click += (o, e) =>
            {
                Hide();
                AddToModelClicked?.Invoke(TargetName, TargetRaDec);
            };
            table.Controls.Add(labelName);
            table.SetColumnSpan(labelName, 2);
            table.Controls.Add(tableRows);
            table.SetColumnSpan(tableRows, 2);
            table.Controls.Add(buttonGoto);
            table.Controls.Add(buttonModel);
            Controls.Add(table);

            // As an owned form it stays above its owner and is minimized and closed with it.
            Owner = owner;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Selected Target";
            WinFormsThemer.ApplyTheme(this);
        }

        public string TargetName
        {
            get => _targetName;
            set
            {
                _targetName = value;
                // A null or empty name shows as "Selected position".
                labelName.Text = string.IsNullOrEmpty(value) ? "Selected position" : value;
            }
        }

        /// <summary>The target's J2000 position.</summary>
        public RaDec TargetRaDec { get; set; }

        public void ClearRows()
        {
            // Disposing a label also takes it out of the table.
            for (int i = tableRows.Controls.Count - 1; i >= 0; i--)
                tableRows.Controls[i].Dispose();
        }

        /// <summary>
        /// Two labels fill one row of the two-column table, name then value; rows accumulate until
        /// ClearRows is called.
        /// </summary>
        public void AddRow(string name, string value)
        {
            tableRows.Controls.Add(new Label { Text = name, AutoSize = true });
            tableRows.Controls.Add(new Label { Text = value, AutoSize = true });
        }
    }
}
