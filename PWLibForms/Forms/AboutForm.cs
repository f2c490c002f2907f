using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PWLibForms.Forms
{
    /// <summary>
    /// Names the running program, its version and copyright, read from the entry assembly.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            // GetEntryAssembly can return null, for example when called from unmanaged code, so
            // this library's own assembly is used instead.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            string product = asm.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? asm.GetName().Name;
            string version = asm.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? asm.GetName().Version.ToString();

            Text = "About " + product;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 130);

            Label info = new Label
            {
                Text = product + "\nVersion " + version + "\n" + asm.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The filling label goes in before the bottom-docked button, because WinForms docks
            // later-added controls first and the label then takes what remains.
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
            WinFormsThemer.ApplyTheme(this);
        }
    }
}
