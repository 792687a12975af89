/*
 * Covers the licence, main menu and graph-saving views through App. A bad licence key must give
 * one error message and leave the licence view current. The menu's Collect and Saved Files buttons
 * must switch views or report that no files exist, and saving graphs must refuse an empty name and
 * write bitmaps of two sizes. Dialogs a click will open are answered by handlers queued on
 * app.Dialogs beforehand and taken in order, and shown messages are compared through app.Messages.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeedStatPC.Tests
{
    public class LicenceTests
    {
        static string WithChecksum(string body)
        {
            // The checksum is the XOR of all characters, written as uppercase hex with at least
            // two digits. For ABCXYZ, 41^42^43^58^59^5A gives 1B in hex, so the key becomes
            // ABCXYZ1B.
            int x = 0;
            foreach (char c in body) x ^= c;
            return body + x.ToString("X2");
        }

        [Theory]
        [InlineData("ABC1F2E3D4C5B6A7")]       // checksum wrong
        [InlineData("ABCXYZ")]                 // checksum right, no digit at position 3: ValidateKey throws
        public void AKeyThatIsNotValidIsRefusedAndTheViewStays(string body)
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // Only the second case gets a checksum added, so it passes that check and
                    // fails afterwards; the first case is used as given.
                    string key = body == "ABCXYZ" ? WithChecksum(body) : body;
                    App.Find<TextBox>(app.Main.License, "txtLicenseKey").Text = key;
                    App.Click(app.Main.License, "btnOK");
                    Assert.Equal(new[] { Strings.ERR_INVALIDKEY }, app.Messages);
                    Assert.Same(app.Main.License, app.Main.CurrentControl);
                    // LicenseKey stays empty, so the refused key is not kept.
                    Assert.Equal("", app.Main.LicenseKey);
                });
            }
        }
    }

    public class MainMenuTests
    {
        [Fact]
        public void CollectOpensTheCollectViewOnANewFile()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // The main menu is made current first, so its buttons act from that view.
                    app.Main.ActivateControl(app.Main.MainMenu);
                    App.Click(app.Main.MainMenu, "btnCollect");
                    Assert.Same(app.Main.Collect, app.Main.CurrentControl);
                    // An empty file name shows that the Collect view starts on a new file, not on
                    // one already open.
                    Assert.Equal("", app.Main.cFile.strFileName);
                });
            }
        }

        [Fact]
        public void SavedFilesSaysSoWhenThereAreNoneAndListsThemOtherwise()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Main.ActivateControl(app.Main.MainMenu);
                    App.Click(app.Main.MainMenu, "btnSavedFiles");
                    // Before any survey is written, the button only shows the no-files message and
                    // the menu stays current.
                    Assert.Equal(new[] { Strings.ERR_NOFILESSTORED }, app.Messages);
                    Assert.Same(app.Main.MainMenu, app.Main.CurrentControl);

                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,120.5");
                    App.Click(app.Main.MainMenu, "btnSavedFiles");
                    Assert.Same(app.Main.SavedFiles, app.Main.CurrentControl);
                    // After one survey is written, the list must hold exactly one item, and its
                    // columns are compared as a whole.
                    ListViewItem item = App.Find<ListView>(app.Main.SavedFiles, "LV").Items.Cast<ListViewItem>().Single();
                    Assert.Equal(new[] { "site.ltiss", "1", "Main St" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                });
            }
        }
    }

    public class SaveGraphTests
    {
        [Fact]
        public void AnEmptyNameIsRefusedAndSmallAndLargeGraphsAreWritten()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM",
                        "10/5/2026 10:31:00 AM,45,120.5", "10/5/2026 10:32:00 AM,-52,99.0", "10/5/2026 10:33:00 AM,47,80.0");
                    app.Open("site.ltiss", app.Main.Graphs);
                    frmInputText refused = null;
                    // Handlers are queued before the click that opens the dialog. The first
                    // handler submits an empty name.
                    app.Dialogs.Enqueue(f =>
                    {
                        refused = (frmInputText)f;
                        refused.txtUserInput.Text = "";
                        App.Click(f, "btnOK");
                    });
                    // The second handler must receive the same form, now with a red text box, so
                    // the empty name brings back that dialog instead of a new one. It then picks
                    // the small size and a usable name.
                    app.Dialogs.Enqueue(f =>
                    {
                        Assert.Same(refused, f);
                        Assert.Equal(Color.Red, refused.txtUserInput.BackColor);
                        App.Find<RadioButton>(f, "rbSmall").Checked = true;
                        refused.txtUserInput.Text = "small";
                        App.Click(f, "btnOK");
                    });
                    App.Click(app.Main.Graphs, "btnSaveNormalGraph");
                    // No size option is touched for the cumulative graph; its file, checked below,
                    // is 688 by 640.
                    app.Dialogs.Enqueue(f => { ((frmInputText)f).txtUserInput.Text = "large"; App.Click(f, "btnOK"); });
                    App.Click(app.Main.Graphs, "btnSaveCumGraph");

                    Assert.Equal(new[] { Strings.TXT_GRAPHSAVED, Strings.TXT_GRAPHSAVED }, app.Messages);
                    // Graphs are written to a folder named after the survey file without its
                    // extension. The small graph is 364 by 340.
                    using (Bitmap small = new Bitmap(app.ReportDir + "site/small.bmp"))
                        Assert.Equal(new Size(364, 340), small.Size);
                    using (Bitmap large = new Bitmap(app.ReportDir + "site/large.bmp"))
                        Assert.Equal(new Size(688, 640), large.Size);
                });
            }
        }
    }
}
