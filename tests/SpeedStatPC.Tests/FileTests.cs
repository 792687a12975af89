/*
 * xUnit tests that open survey files the way a user does, through the Saved Files list, and then
 * check which view comes up and what the loaded file holds. Each test creates its own App, with
 * its own data folder, and runs its body on the shared UI thread through App.Run.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeedStatPC.Tests
{
    /// <summary>Reading survey files, and the Saved Files list.</summary>
    public class FileTests
    {
        /// <summary>
        /// Activating SavedFiles fills its list from the data folder, so files written before this
        /// call appear. Single fails the test if the name is missing or appears twice.
        /// </summary>
        static void OpenFromList(App app, string name)
        {
            app.Main.ActivateControl(app.Main.SavedFiles);
            ListView list = App.Find<ListView>(app.Main.SavedFiles, "LV");
            list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            App.Click(app.Main.SavedFiles, "btnOpen");
        }

        [Fact]
        public void ASurveyWithNoVehiclesOpensForCollecting()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // The file has header lines only and zero readings. Opening it leads to the
                    // Collect view rather than the Summary, and no message box appears.
                    app.Survey("empty.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:30:20 AM");
                    OpenFromList(app, "empty.ltiss");
                    Assert.Empty(app.Messages);
                    Assert.Same(app.Main.Collect, app.Main.CurrentControl);
                });
            }
        }

        [Fact]
        public void ALegacySurveyOpensInTheSummaryWithItsVehicles()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // Legacy survey: a .spb file whose quoted time line carries the count 3. A
                    // .txt file with the same base name holds a location line and the three
                    // readings.
                    File.WriteAllLines(app.DataDir + "old.spb", new[] { "\"10/5/2026 10:30:10 AM|3|10/5/2026 10:40:00 AM\",0,0,0,0" });
                    File.WriteAllLines(app.DataDir + "old.txt", new[] { "Elm St,Ann,30,100,0",
                        "10/5/2026 10:31:00 AM,25,1", "10/5/2026 10:32:00 AM,31", "10/5/2026 10:33:00 AM,-28,3" });
                    OpenFromList(app, "old.spb");
                    Assert.Same(app.Main.Summary, app.Main.CurrentControl);
                    // All three readings are counted, including the second one, which has no range
                    // field.
                    Assert.Equal(3, app.Main.cFile.iCars);
                    // Of 25, 31 and -28, the highest is 31 whether or not the sign is dropped.
                    Assert.Equal(31, app.Main.cFile.iHighestSpeed);
                });
            }
        }

        [Fact]
        public void BrowsingSavedFilesKeepsTheOpenFile()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("a.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1", "10/5/2026 10:32:00 AM,50,1");
                    // A second file is written so the list offers something other than the open
                    // file.
                    app.Survey("b.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM");
                    app.Open("a.ltiss", app.Main.Summary);
                    app.Main.ActivateControl(app.Main.SavedFiles);
                    // The view is closed without opening anything, so cFile must still be a.ltiss.
                    App.Click(app.Main.SavedFiles, "btnClose");
                    Assert.Equal("a.ltiss", app.Main.cFile.strFileName);
                    // Two records confirm that the open file was neither reloaded nor cleared.
                    Assert.Equal(2, app.Main.cFile.Records.Count);
                });
            }
        }
    }
}
