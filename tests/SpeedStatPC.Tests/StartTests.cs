/*
 * Checks the main form's first start. With its registry key removed, a new App must open on the
 * licence view with the TS strip disabled, and must write the values g and h, with h equal to
 * guidHash as text.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SpeedStatPC.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunWritesSettingsAndOpensOnTheLicenceView()
        {
            // Passing false keeps the delete from throwing when the key does not exist.
            App.Run(() => Registry.CurrentUser.DeleteSubKeyTree(frmMainForm.REGKEYNAME, false));
            using (App app = new App())
            {
                App.Run(() =>
                {
                    Assert.Same(app.Main.License, app.Main.CurrentControl);
                    Assert.True(app.Main.License.Visible);
                    Assert.False(app.Main.Controls["TS"].Enabled);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(frmMainForm.REGKEYNAME))
                    {
                        Assert.NotEqual("", key.GetValue("g", ""));
                        Assert.Equal(app.Main.guidHash.ToString(), key.GetValue("h"));
                    }
                });
            }
        }
    }
}
