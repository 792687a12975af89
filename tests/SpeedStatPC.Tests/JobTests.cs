/*
 * End-to-end xUnit tests that drive the program's views as a user would. They fill text boxes and
 * combo boxes, click buttons by name through App, and feed laser transmissions straight into the
 * current view. They then check labels, list views, the message-box texts the harness records, and
 * the files written to the temporary data and report folders. Each test makes its own App, which
 * starts the main form behind the licence view, and runs its body on the shared UI thread through
 * App.Run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SpeedStatPC.Tests
{
    /// <summary>The jobs of the program's views, run as a user runs them.</summary>
    public class JobTests
    {
        /// <summary>Stands in for the laser as the serial port's event does.</summary>
        static void Laser(App app, string transmission)
        {
            // Sets the received text on the main form and then calls ProcessLaserData on whichever
            // view is current. This follows the path of received data without a serial port, so
            // the intended view must already be active.
            app.Main.sData = transmission;
            app.Main.CurrentControl.ProcessLaserData();
        }

        static string[] Items(ListView list, int column)
        {
            // Returns the chosen column's text for each row, in list order. Column 0 is the item's
            // own text.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Speeds 30, 40, 40 and 50 approaching (north) and 60 departing (south), limit 40.</summary>
        static void OpenKnownSurvey(App app, ctlBaseControl view)
        {
            // Five readings given as time, signed speed and range. The -60 is the one departing
            // reading. The summary figures checked below follow from the absolute speeds 30, 40,
            // 40, 50 and 60; for example, the average is 220 / 5 = 44.
            app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 11:40:00 AM",
                "10/5/2026 10:31:00 AM,30,120.5", "10/5/2026 10:52:00 AM,40,99", "10/5/2026 11:03:00 AM,40,80",
                "10/5/2026 11:20:00 AM,50,70", "10/5/2026 11:33:00 AM,-60,60");
            // App.Open also asserts that ReadFile succeeded before it shows the view.
            app.Open("site.ltiss", view);
        }

        [Fact]
        public void CollectRecordsTheReadingsIntoANewSurveyFile()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // Fixes the laser so that the header's laser field, checked at the end, is
                    // known.
                    app.Main.LaserDescriptionSetting = app.Main.LaserDescriptions.Single(l => l.LaserType == clsLaserDescription.LaserTypeCode.UltraLyte);
                    app.Main.ActivateControl(app.Main.MainMenu);
                    // Reaching Collect through the main menu button exercises that button's
                    // forwarding as well.
                    App.Click(app.Main.MainMenu, "btnCollect");
                    ctlCollect collect = app.Main.Collect;
                    TextBox name = App.Find<TextBox>(collect, "txtFileName");
                    // Start is pressed with the file name still empty. It must refuse: the name
                    // box turns red and collection does not begin.
                    App.Click(collect, "btnStart");
                    Assert.Equal(Color.Red, name.BackColor);
                    Assert.False(collect.bCollecting);

                    name.Text = "survey1";
                    App.Find<TextBox>(collect, "txtLocation").Text = "Oak Rd";
                    App.Find<TextBox>(collect, "txtOperator").Text = "Ann";
                    App.Find<TextBox>(collect, "txtSpeedLimit").Text = "30";
                    App.Find<ComboBox>(collect, "cboUnits").SelectedIndex = 0;
                    App.Find<ComboBox>(collect, "cboApproachingCaption").Text = Strings.DIR_NORTHBOUND;
                    App.Find<ComboBox>(collect, "cboDepartingCaption").Text = Strings.DIR_SOUTHBOUND;
                    App.Find<ComboBox>(collect, "cboWeather").Text = Strings.WEATHER_CLEAR;
                    // With every field filled in, the same button now starts collecting.
                    App.Click(collect, "btnStart");
                    Assert.True(collect.bCollecting);

                    // Checks that the unit warning is not visible after the first readings.
                    Label warning = App.Find<Label>(collect, "lblUnitWarning");
                    Laser(app, "45,120.5");
                    // After this reading marked M the unit warning becomes visible.
                    Laser(app, "$SP,52,99.0,M,F*");
                    Assert.True(warning.Visible);
                    // One transmission carrying several sentences separated by CR LF. Only the $SP
                    // sentence adds a record, -41, and its K marking hides the warning again.
                    Laser(app, "$IN,-1\r\n$IN,-1,$SP,-41,60.1,K,F*");
                    Assert.False(warning.Visible);
                    // Two plain readings in one transmission become two records, 30 and 31.
                    Laser(app, "30,10.0\r\n31,11.0");
                    Laser(app, "E04");
                    App.Click(collect, "btnTest");
                    // The second press of Start stops collecting and writes the file checked
                    // below.
                    App.Click(collect, "btnStart");
                    Assert.False(collect.bCollecting);

                    string[] lines = File.ReadAllLines(app.DataDir + "survey1.ltiss");
                    // The header joins the entered fields with commas in this order, with the
                    // laser's string form in the middle.
                    Assert.Equal("1,Oak Rd,Ann,30,199," + app.Main.LaserDescriptionSetting.getStringForm() + ","
                        + Strings.DIR_NORTHBOUND + "," + Strings.DIR_SOUTHBOUND + "," + Strings.WEATHER_CLEAR, lines[0]);
                    // The second field of the time line is the record count. The 6 is the five
                    // speeds checked next plus one further record that follows them.
                    Assert.Equal("6", lines[1].Split('|')[1]);
                    Assert.Equal(new[] { "45", "52", "-41", "30", "31" }, lines.Skip(2).Take(5).Select(l => l.Split(',')[1]));
                    // 8 lines = the header + the time line + 6 records.
                    Assert.Equal(8, lines.Length);
                    // Stopping also copies the operator and the speed limit into the main form's
                    // settings.
                    Assert.Equal("Ann", app.Main.Operator);
                    Assert.Equal(30, app.Main.SpeedLimit);
                });
            }
        }

        [Fact]
        public void ACollectedSurveyReadsBackItsTextAndRangesUnderADecimalComma()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                    // Under de-DE, 120.5 formats as "120,5", which would clash with the
                    // comma-separated record fields. The read-back below checks that the range
                    // survives.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    // The culture is restored in finally because every test shares this UI thread.
                    try
                    {
                        app.Main.mnuCollect_Click(null, EventArgs.Empty);
                        App.Find<TextBox>(app.Main.Collect, "txtFileName").Text = "survey1";
                        App.Find<TextBox>(app.Main.Collect, "txtSpeedLimit").Text = "30";
                        // The comma inside the weather text comes back as an underscore, "Rain_
                        // wind", so it cannot split the header line.
                        App.Find<ComboBox>(app.Main.Collect, "cboWeather").Text = "Rain, wind";
                        App.Click(app.Main.Collect, "btnStart");
                        Laser(app, "45,120.5");
                        App.Click(app.Main.Collect, "btnStart");
                    }
                    finally { Thread.CurrentThread.CurrentCulture = culture; }
                    // The file is read only after the original culture is back, so it was written
                    // under de-DE and parsed under the thread's usual culture.
                    SpeedStatFile file = new SpeedStatFile();
                    Assert.True(file.ReadFile("survey1.ltiss", false));
                    Assert.Equal("Rain_ wind", file.strWeather);
                    Assert.Equal(30, file.SpeedLimit);
                    Assert.Equal(120.5, file.Records.Single().Range);
                });
            }
        }

        [Fact]
        public void AddDataAppendsNewReadingsToTheOpenFile()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1", "10/5/2026 10:32:00 AM,50,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    // Add Data switches to Collect for the open file.
                    App.Click(app.Main.Summary, "btnAddData");
                    Assert.Same(app.Main.Collect, app.Main.CurrentControl);
                    // Start, one reading and Start again append the reading to site.ltiss.
                    App.Click(app.Main.Collect, "btnStart");
                    Laser(app, "55,20.0");
                    App.Click(app.Main.Collect, "btnStart");
                    string[] lines = File.ReadAllLines(app.DataDir + "site.ltiss");
                    // The existing 45 and 50 stay first and the new 55 follows them.
                    Assert.Equal(new[] { "45", "50", "55" }, lines.Skip(2).Select(l => l.Split(',')[1]));
                });
            }
        }

        [Fact]
        public void SerialSetupListsPortsAndLasersRefusesABadPortShowsDataAndReturns()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    ctlSerialSetup setup = app.Main.SerialSetup;
                    // The main menu is activated first so that the setup view has a view to go
                    // back to when closed.
                    app.Main.ActivateControl(app.Main.MainMenu);
                    app.Main.ActivateControl(setup);
                    ComboBox ports = App.Find<ComboBox>(setup, "cboCommPort");
                    ComboBox lasers = App.Find<ComboBox>(setup, "cboLaser");
                    // The port list matches the system's serial port names in the same order.
                    Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
                    Assert.Equal(app.Main.LaserDescriptions, lasers.Items.Cast<clsLaserDescription>());

                    clsLaserDescription before = app.Main.LaserDescriptionSetting;
                    // Chooses any laser other than the selected one. The later assertion shows
                    // that this choice is not kept when the port then fails.
                    lasers.SelectedItem = app.Main.LaserDescriptions.First(l => l != lasers.SelectedItem);
                    // Items.Add returns the new index, so this selects a port that does not exist.
                    // Opening it fails with the not-available message and an OpenIO entry in the
                    // error log.
                    ports.SelectedIndex = ports.Items.Add("/dev/no-such-port");
                    Assert.Equal(new[] { string.Format(Strings.ERR_SERIALPORTNOTAVAILABLE, "/dev/no-such-port") }, app.Messages);
                    Assert.Contains("OpenIO", File.ReadAllText(app.DataDir + "ErrorLog.txt"));
                    Assert.Same(before, app.Main.LaserDescriptionSetting);

                    Laser(app, "45,120.5");
                    // The setup view shows the raw transmission text unchanged.
                    Assert.Equal("45,120.5", App.Find<TextBox>(setup, "txtLaserData").Text);
                    App.Click(setup, "btnClose");
                    // Close returns to the view that was active before setup, here the main menu.
                    Assert.Same(app.Main.MainMenu, app.Main.CurrentControl);

                    App.Click(app.Main.MainMenu, "btnCollect");
                    app.Main.ActivateControl(setup);
                    App.Click(setup, "btnClose");
                    // This time Collect was active before setup, so Close returns there.
                    Assert.Same(app.Main.Collect, app.Main.CurrentControl);
                });
            }
        }

        [Fact]
        public void SavedFilesListsDeletesAndRefusesACorruptFile()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("a.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1", "10/5/2026 10:32:00 AM,50,1");
                    File.WriteAllLines(app.DataDir + "old.spb", new[] { "\"10/5/2026 10:30:10 AM|3|10/5/2026 10:40:00 AM\",0,0,0,0" });
                    File.WriteAllLines(app.DataDir + "old.txt", new[] { "Elm St,Ann,30,100,0", "10/5/2026 10:31:00 AM,25,1", "10/5/2026 10:32:00 AM,31", "10/5/2026 10:33:00 AM,-28,3" });
                    app.Main.ActivateControl(app.Main.SavedFiles);
                    ListView list = App.Find<ListView>(app.Main.SavedFiles, "LV");
                    // The list shows the .ltiss file and the legacy .spb file but not the .spb's
                    // .txt companion.
                    Assert.Equal(new[] { "a.ltiss", "old.spb" }, Items(list, 0));
                    // Column 1 holds the record counts from the time lines: 2 and 3.
                    Assert.Equal(new[] { "2", "3" }, Items(list, 1));
                    // Column 2 holds the location from a.ltiss's header.
                    Assert.Equal("Main St", Items(list, 2)[0]);

                    list.Items[1].Selected = true;
                    App.Click(app.Main.SavedFiles, "btnDelete");
                    // Deletion asks first, and the harness answers OK. Removing the legacy entry
                    // deletes both the .spb and its .txt.
                    Assert.Equal(Strings.QRY_DELETEFILE + " old.spb" + Strings.QRY_QUESTIONMARK, app.Messages.Single());
                    Assert.False(File.Exists(app.DataDir + "old.spb") || File.Exists(app.DataDir + "old.txt"));
                    Assert.Equal(new[] { "a.ltiss" }, Items(list, 0));

                    // A file that cannot be parsed still gets an entry in the list, but activating
                    // the view shows the corrupt-file message.
                    File.WriteAllText(app.DataDir + "bad.ltiss", "garbage\n");
                    app.Main.ActivateControl(app.Main.SavedFiles);
                    Assert.Equal(Strings.ERR_CORRUPTDATAFILE, app.Messages.Last());
                    // The names are sorted before comparing so the test does not depend on their
                    // order in the list.
                    Assert.Equal(new[] { "a.ltiss", "bad.ltiss" }, Items(list, 0).OrderBy(n => n));
                    list.Items.Cast<ListViewItem>().Single(i => i.Text == "bad.ltiss").Selected = true;
                    App.Click(app.Main.SavedFiles, "btnDelete");
                    // The corrupt file can still be deleted from the list.
                    Assert.False(File.Exists(app.DataDir + "bad.ltiss"));
                    Assert.Equal(new[] { "a.ltiss" }, Items(list, 0));
                });
            }
        }

        [Fact]
        public void MeasurementsListsTheReadingsAndDeletesOne()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM",
                        "10/5/2026 10:31:00 AM,45,120.5", "10/5/2026 10:32:00 AM,-50,99", "10/5/2026 10:33:00 AM,47,80");
                    app.Open("site.ltiss", app.Main.Measurements);
                    ListView list = App.Find<ListView>(app.Main.Measurements, "LV");
                    // Columns are number, time, speed and range. The range is compared with
                    // 120.5.ToString(), so the current culture's decimal sign is used.
                    Assert.Equal(new[] { "1", "10/5/2026 10:31:00 AM", "45", 120.5.ToString() },
                        list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    list.Items[1].Selected = true;
                    App.Click(app.Main.Measurements, "btnDelete");
                    // The prompt names the record by its list number, 2.
                    Assert.Equal(Strings.QRY_DELETERECORD + " 2" + Strings.QRY_QUESTIONMARK, app.Messages.Single());
                    // After the deletion the rows are renumbered 1 and 2.
                    Assert.Equal(new[] { "1", "2" }, Items(list, 0));
                    Assert.Equal(new[] { "45", "47" }, Items(list, 2));
                    // The file is rewritten without the -50 reading.
                    Assert.Equal(new[] { "45", "47" }, File.ReadAllLines(app.DataDir + "site.ltiss").Skip(2).Select(l => l.Split(',')[1]));
                });
            }
        }

        [Fact]
        public void SummaryShowsTheFiguresOfTheFilteredVehicles()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenKnownSurvey(app, app.Main.Summary);
                    ctlSummary summary = app.Main.Summary;
                    Func<string, string> text = name => App.Find<Label>(summary, name).Text;
                    string eq = Strings.TXT_EQUALS;
                    Assert.Equal(Strings.TXT_VEHICLES + eq + "5", text("lblVehicles"));
                    Assert.Equal(Strings.TXT_SPEEDLIMIT + eq + "40", text("lblSpeedLimit"));
                    Assert.Equal(Strings.TXT_LOWESTSPEED + eq + "30", text("lblLowestSpeed"));
                    Assert.Equal(Strings.TXT_HIGHESTSPEED + eq + "60", text("lblHighestSpeed"));
                    // Average over all five: 220 / 5 = 44.
                    Assert.Equal(Strings.TXT_AVERAGESPEED + eq + "44", text("lblAvgSpeed"));
                    Assert.Equal(Strings.CAP_PACESPEED + eq + "39 " + Strings.TXT_TO + " 48", text("lblPaceSpeed"));
                    // Only the part from '=' onward is compared. The 15th, 50th, 85th and 95th
                    // values over 30, 40, 40, 50, 60 are 30, 40, 60 and 60.
                    Assert.Equal(new[] { "=30", "=40", "=60", "=60" }, new[] { "lbl15th", "lbl50th", "lbl85th", "lbl95th" }.Select(l => text(l).Substring(text(l).IndexOf('='))));

                    // Index 1 keeps the four approaching readings, 30, 40, 40 and 50. Their
                    // average is 160 / 4 = 40 and their 85th value is 50.
                    App.Find<ComboBox>(summary, "cboDirection").SelectedIndex = 1;
                    Assert.Equal(Strings.TXT_VEHICLES + eq + "4", text("lblVehicles"));
                    Assert.Equal(Strings.TXT_AVERAGESPEED + eq + "40", text("lblAvgSpeed"));
                    Assert.EndsWith("=50", text("lbl85th"));

                    App.Find<ComboBox>(summary, "cboDirection").SelectedIndex = 0;
                    // Back to all directions, with a speed filter of 35 to 55.
                    App.Find<CheckBox>(summary, "chkSpeedFilter").Checked = true;
                    App.Find<TextBox>(summary, "txtLow").Text = "35";
                    App.Find<TextBox>(summary, "txtHigh").Text = "55";
                    // The filter leaves 40, 40 and 50: 3 vehicles with an average of 130 / 3 =
                    // 43.33.
                    Assert.Equal(Strings.TXT_VEHICLES + eq + "3", text("lblVehicles"));
                    Assert.Equal(Strings.TXT_AVERAGESPEED + eq + 43.33, text("lblAvgSpeed"));

                    // A high limit equal to the low one (35 and 35) is refused, and the high box
                    // turns red.
                    App.Find<TextBox>(summary, "txtHigh").Text = "35";
                    Assert.Equal(Color.Red, App.Find<TextBox>(summary, "txtHigh").BackColor);
                });
            }
        }

        [Fact]
        public void SaveReportWritesEveryReportAsksBeforeOverwritingAndRefusesAnEmptyOne()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenKnownSurvey(app, app.Main.Summary);
                    // Type 0, format 0 is the text summary report.
                    string[] summary = app.SaveReport(0, 0);
                    Assert.Contains(summary, l => l.StartsWith(Strings.TXT_TOTALVEHICLESINREPORT) && l.EndsWith(Strings.TXT_EQUALS + "5"));
                    // The average of 44 is written with two decimals.
                    Assert.Contains(summary, l => l.StartsWith(Strings.TXT_AVERAGESPEED) && l.EndsWith(Strings.TXT_EQUALS + 44.ToString("0.00")));
                    string[] csv = app.SaveReport(0, 1);
                    // The last CSV row is the 60 bin. It matches 1 of 5 vehicles as 20.0 percent
                    // and a running total of 100.0.
                    Assert.Equal("60,1," + 20.ToString("F1") + "," + 100.ToString("F1"), csv.Last());
                    // Interval reports, types 1 to 3, in both formats. The last number on each
                    // totals line is all 5 vehicles.
                    for (int type = 1; type <= 3; type++)
                        for (int format = 0; format <= 1; format++)
                            Assert.Equal("5", app.SaveReport(type, format).Single(l => l.StartsWith(Strings.TXT_TOTALS))
                                .Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Last());
                    // 8 saves in all: the 2 summary reports plus 3 types × 2 formats, each
                    // followed by the saved message.
                    Assert.Equal(8, app.Messages.Count(m => m == Strings.TXT_REPORTSAVED));

                    // The report-name box still holds the last name, and the format is still CSV
                    // from the loop's final pass. This save therefore targets the file just
                    // overwritten with "kept".
                    string path = app.ReportDir + "site/" + App.Find<TextBox>(app.Main.Summary, "txtReportFileName").Text + ".csv";
                    File.WriteAllText(path, "kept");
                    // The harness answers Cancel to the overwrite question, so the existing file
                    // must stay unchanged.
                    app.Answer = DialogResult.Cancel;
                    App.Click(app.Main.Summary, "btnSaveReport");
                    Assert.StartsWith(Strings.QRY_OVERWRITEFILE, app.Messages.Last());
                    Assert.Equal("kept", File.ReadAllText(path));

                    App.Find<CheckBox>(app.Main.Summary, "chkSpeedFilter").Checked = true;
                    // A 70 to 80 filter matches none of the speeds, so the save is refused with
                    // the no-vehicles message.
                    App.Find<TextBox>(app.Main.Summary, "txtLow").Text = "70";
                    App.Find<TextBox>(app.Main.Summary, "txtHigh").Text = "80";
                    App.Click(app.Main.Summary, "btnSaveReport");
                    Assert.Equal(Strings.ERR_NOVEHICLESRECORDED, app.Messages.Last());
                });
            }
        }

        [Fact]
        public void GraphsDrawTheFilteredVehiclesAndRefuseAnEmptyGraph()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenKnownSurvey(app, app.Main.Graphs);
                    ctlGraphs graphs = app.Main.Graphs;
                    foreach (string box in new[] { "PBnormal", "PBcumulative" })
                    {
                        Bitmap image = (Bitmap)App.Find<PictureBox>(graphs, box).Image;
                        // Looks for a dark pixel on the second-to-last row of each bitmap, showing
                        // that something was drawn along the bottom.
                        Assert.Contains(Enumerable.Range(0, image.Width), x => image.GetPixel(x, image.Height - 2).GetBrightness() < 0.5f);
                    }
                    // The normal graph's x axis runs from the lowest speed to the highest, 30 to
                    // 60.
                    Assert.Equal("30", App.Find<Label>(graphs, "lblNormalXmin").Text);
                    Assert.Equal("60", App.Find<Label>(graphs, "lblNormalXmax").Text);

                    // Index 2 is the departing direction, which holds only the 60. Both captions
                    // gain the direction name, and the cumulative graph's minimum becomes 60.
                    App.Find<ComboBox>(graphs, "cboDirection").SelectedIndex = 2;
                    Assert.Equal(Strings.MNU_NORMAL + " (South)", App.Find<Label>(graphs, "lblNormalCaption").Text);
                    Assert.Equal(Strings.MNU_CUMULATIVE + " (South)", App.Find<Label>(graphs, "lblCumulativeCaption").Text);
                    Assert.Equal("60", App.Find<Label>(graphs, "lblCumXmin").Text);

                    // Overwrites the survey with a single reading of 45 and reopens it in the
                    // Graphs view.
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1");
                    app.Open("site.ltiss", graphs);
                    App.Click(graphs, "btnSaveNormalGraph");
                    App.Click(graphs, "btnPrintCumGraph");
                    // Both the save and the print are refused with the no-vehicles message.
                    Assert.Equal(new[] { Strings.ERR_NOVEHICLESRECORDED, Strings.ERR_NOVEHICLESRECORDED }, app.Messages);
                    // No other dialog, such as a save or print dialog, was opened.
                    Assert.Empty(app.Closed);
                });
            }
        }

        [Fact]
        public void AboutShowsTheRunningVersion()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    string shown = null;
                    // The harness's timer hands the About form to this handler while the form is
                    // modal. The handler reads the version label and clicks OK.
                    app.Dialogs.Enqueue(f => { shown = App.Find<Label>(f, "lblVersion").Text; App.Click(f, "btnOK"); });
                    app.Main.ActivateControl(app.Main.MainMenu);
                    ((ToolStripMenuItem)app.Main.MainMenuStrip.Items["mnuUtilities"]).DropDownItems["mnuUtilitiesVersion"].PerformClick();
                    // shown was filled in by the handler before PerformClick returned.
                    Assert.Contains("Version " + Program.VersionString(), shown);
                });
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextStartReadsThemBack()
        {
            // The finally block deletes the registry key that closing the form writes, so later
            // runs start from defaults.
            try
            {
                using (App app = new App())
                {
                    App.Run(() =>
                    {
                        app.Main.bKph = true;
                        app.Main.SpeedLimit = 30;
                        app.Main.CommPort = "COM3";
                        app.Main.LaserDescriptionSetting = app.Main.LaserDescriptions.Single(l => l.LaserType == clsLaserDescription.LaserTypeCode.TruSpeedSX);
                        app.Main.Operator = "Ann";
                        // Closing the main form saves these settings.
                        app.Main.Close();
                    });
                }
                // A second App creates a new main form, which reads the saved settings back.
                using (App app = new App())
                {
                    App.Run(() =>
                    {
                        Assert.True(app.Main.bKph);
                        Assert.Equal(30, app.Main.SpeedLimit);
                        Assert.Equal("COM3", app.Main.CommPort);
                        // The laser comes back from its saved string form, the laser name followed
                        // by a part after '~', and the type code is checked too.
                        Assert.Equal(Strings.LASER_TRUSPEEDSX + "~4800", app.Main.LaserDescriptionSetting.getStringForm());
                        Assert.Equal(clsLaserDescription.LaserTypeCode.TruSpeedSX, app.Main.LaserDescriptionSetting.LaserType);
                        Assert.Equal("Ann", app.Main.Operator);
                    });
                }
            }
            finally
            {
                // With false as the second argument, DeleteSubKeyTree does not throw when the key
                // is absent.
                App.Run(() => Registry.CurrentUser.DeleteSubKeyTree(frmMainForm.REGKEYNAME, false));
            }
        }
    }
}
