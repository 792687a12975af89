/*
 * Drives the print buttons of the Summary and Graphs views and checks the result on page images,
 * with no printer involved. Each test writes a small survey through App, opens it in a view,
 * presses a button, and confirms that only the preview dialog was closed. It then prints the
 * view's PD document again through Render, and Ink counts dark pixels in bands measured from the
 * top of those images. One test rebuilds the interval report's lines through the view's private
 * methods. Another checks that an empty filter result gives a message and no preview.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SpeedStatPC.Tests
{
    /// <summary>
    /// The print jobs through the views' buttons. The preview dialog is closed as it opens; the
    /// document is then rendered again to look at its pages.
    /// </summary>
    public class PrintTests
    {
        static Bitmap[] Render(PrintDocument document)
        {
            // The preview controller records each page as an image instead of sending it to a
            // printer, so Print runs the document's page handlers and the pages can be read back
            // afterwards.
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
            Bitmap[] images = new Bitmap[pages.Length];
            // Each page is copied into a Bitmap because GetPixel, which Ink relies on, exists on
            // Bitmap and not on Image.
            for (int i = 0; i < pages.Length; i++) images[i] = new Bitmap(pages[i].Image);
            return images;
        }

        /// <summary>Counts the dark pixels in a band of the page, given in hundredths of an inch from the top.</summary>
        static int Ink(Bitmap page, int top, int bottom)
        {
            int count = 0;
            // Bands are measured against an 11-inch page, that is 1100 hundredths. On an image
            // 1100 pixels high the scale is 1, and the band 0 to 45 covers pixel rows 0 to 44; on
            // one 2200 pixels high it covers rows 0 to 89.
            float scale = page.Height / 1100f;
            // Only every second column is sampled, so the count is about half the dark pixels in
            // the band. A pixel counts as dark when its brightness is below one half.
            for (int y = (int)(top * scale); y < (int)(bottom * scale); y++)
                for (int x = 0; x < page.Width; x += 2)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) count++;
            return count;
        }

        static void OpenSurvey(App app, ctlBaseControl view)
        {
            // The survey holds three readings inside its period, all with positive speeds.
            app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 11:40:00 AM",
                "10/5/2026 10:31:00 AM,45,120.5", "10/5/2026 10:52:00 AM,38,99.0", "10/5/2026 11:33:00 AM,47,80.0");
            app.Open("site.ltiss", view);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void SummaryAndIntervalReportsPrintTheirHeaderAndFigures(int reportType)
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenSurvey(app, app.Main.Summary);
                    App.Find<ComboBox>(app.Main.Summary, "cboReportType").SelectedIndex = reportType;
                    App.Click(app.Main.Summary, "btnPrintReport");
                    // The preview dialog is expected to be the only window closed during the
                    // click.
                    Assert.Equal(new[] { "PrintPreviewDialog" }, app.Closed);
                    // The document is printed a second time, after the dialog is gone, to get its
                    // pages as images.
                    Bitmap[] pages = Render(app.Main.Summary.PD);
                    Assert.Single(pages);
                    // The header band is the top 0.45 inch and the figures band runs from 1.5 to 4
                    // inches. The thresholds only require visible ink there, not exact text.
                    Assert.True(Ink(pages[0], 0, 45) > 100, "header");
                    Assert.True(Ink(pages[0], 150, 400) > 1000, "figures");
                });
            }
        }

        [Fact]
        public void TheNormalGraphPrintsOnItsPage()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenSurvey(app, app.Main.Graphs);
                    App.Click(app.Main.Graphs, "btnPrintNormalGraph");
                    Assert.Equal(new[] { "PrintPreviewDialog" }, app.Closed);
                    Bitmap[] pages = Render(app.Main.Graphs.PD);
                    Assert.Single(pages);
                    Assert.True(Ink(pages[0], 0, 45) > 100, "header");
                    // The graph is checked over the band from 1 to 6.5 inches below the top.
                    Assert.True(Ink(pages[0], 100, 650) > 1000, "graph");
                });
            }
        }

        [Fact]
        public void TheIntervalReportPrintsTheCountsOfTheChosenDirection()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // One of the three readings has a negative speed, and direction index 1 keeps
                    // the two positive ones.
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 11:40:00 AM",
                        "10/5/2026 10:31:00 AM,45,1", "10/5/2026 10:52:00 AM,-41,1", "10/5/2026 11:33:00 AM,47,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    App.Find<ComboBox>(app.Main.Summary, "cboDirection").SelectedIndex = 1;
                    App.Find<ComboBox>(app.Main.Summary, "cboReportType").SelectedIndex = 3;
                    App.Click(app.Main.Summary, "btnPrintReport");
                    // The rows that the page draws, built as PrintIntervalReport builds them.
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Both methods are private, so they are reached by reflection on the same view
                    // whose filters were just set.
                    object bins = typeof(ctlSummary).GetMethod("BuildIntervalBins", flags).Invoke(app.Main.Summary, null);
                    List<string> lines = (List<string>)typeof(ctlSummary).GetMethod("BuildIntervalReportLines", flags).Invoke(app.Main.Summary, new[] { bins, 60 });
                    // The totals line ends in 2, the count of the two positive readings left by
                    // the direction filter.
                    Assert.EndsWith(" 2", lines.Single(l => l.StartsWith(Strings.TXT_TOTALS)));
                });
            }
        }

        [Fact]
        public void WithNoVehicleLeftByTheFilterNothingIsPrinted()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenSurvey(app, app.Main.Summary);
                    // All three speeds in the survey are positive, and direction index 2 leaves
                    // none of them. The click is therefore expected to show the no-vehicles
                    // message and close no dialog.
                    App.Find<ComboBox>(app.Main.Summary, "cboDirection").SelectedIndex = 2;
                    App.Click(app.Main.Summary, "btnPrintReport");
                    Assert.Equal(new[] { Strings.ERR_NOVEHICLESRECORDED }, app.Messages);
                    Assert.Empty(app.Closed);
                });
            }
        }
    }
}
