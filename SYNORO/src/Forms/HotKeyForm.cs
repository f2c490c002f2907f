/*
 * Shows the given hot-key list as a read-only two-column table of key and action, one row per
 * entry, in the list's own order.
 */
using System.Windows.Forms;

using PWLibForms;
using SYNORO.Controls;

namespace SYNORO.Forms
{
    /// <summary>
    /// Lists the hot keys and what each one does.
    /// </summary>
    public class HotKeyForm : Form
    {
        public HotKeyForm(HotKeyList hotKeys)
        {
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            list.Columns.Add("Key", 110);
            list.Columns.Add("Action", 220);
            // Key and Value of each entry become the Key and Action cells.
            foreach (var hotKey in hotKeys)
                list.Items.Add(new ListViewItem(new[] { hotKey.Key, hotKey.Value }));
            Controls.Add(list);

            ClientSize = new System.Drawing.Size(340, 180);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Hot Keys";
            WinFormsThemer.ApplyTheme(this);
        }
    }
}
