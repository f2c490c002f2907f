/*
 * Opens the main window and checks that its title names the program and that the Connect menu has
 * at least one item, then closes it through MainWindowRig.Close.
 */
using System.Linq;
using System.Windows.Forms;
using SYNORO.Forms;
using Xunit;

namespace SELMENEX.Tests.MainWindow
{
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithItsTitleAndTheConnectMenu()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                Assert.Contains("SELMENEX", form.Text);
                var items = MainWindowRig.Menu(form, "labelConnect").Select(c => c.Text).ToList();
                Assert.NotEmpty(items);
            }
            finally
            {
                MainWindowRig.Close(form);
            }
        }
    }
}
