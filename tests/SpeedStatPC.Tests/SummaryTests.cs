/*
 * Checks the Summary view's vehicle count, pace shares, filters and interval report rows, each on
 * a small survey written through App and opened in the view. Filters are set by changing the
 * view's named controls, and results are read right after that. They come from the lblVehicles
 * label, a text box colour, or the lines SaveReport returns. Rows and Row bring a CSV report and
 * an expected interval into the same label-and-total form so that arrays of them can be compared.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SpeedStatPC.Tests
{
    /// <summary>The Summary view's figures and filters.</summary>
    public class SummaryTests
    {
        [Fact]
        public void ThePaceSharesOfTheFilteredVehiclesMakeAHundredPercent()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // The survey has three positive and four negative speeds, and direction index
                    // 1 keeps the three positive ones.
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM",
                        "10/5/2026 10:31:00 AM,30,1", "10/5/2026 10:32:00 AM,45,1", "10/5/2026 10:33:00 AM,60,1",
                        "10/5/2026 10:34:00 AM,-40,1", "10/5/2026 10:35:00 AM,-41,1", "10/5/2026 10:36:00 AM,-42,1", "10/5/2026 10:37:00 AM,-43,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    App.Find<ComboBox>(app.Main.Summary, "cboDirection").SelectedIndex = 1;
                    string[] pace = { Strings.TXT_PERCENTUNDERPACESPEED, Strings.TXT_PERCENTINPACESPEED, Strings.TXT_PERCENTOVERPACESPEED };
                    // Each pace share is read from the text after its equals string. A band around
                    // 100 is accepted because the shares are rounded; for instance, three shares
                    // of 33.3 sum to 99.9.
                    double sum = app.SaveReport(0, 0)
                        .Where(l => pace.Any(p => l.StartsWith(p)))
                        .Sum(l => double.Parse(l.Substring(l.IndexOf(Strings.TXT_EQUALS) + Strings.TXT_EQUALS.Length)));
                    Assert.InRange(sum, 99.5, 100.5);
                });
            }
        }

        [Fact]
        public void TheDateAndTimeFilterKeepsTheSecondsOfItsTimes()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // Seven readings fall at 10:30:15, 10:30:20 and so on up to 10:30:45, all
                    // within a survey running from 10:30:10 to 10:30:50. If both bounds were cut
                    // to 10:30:00, every reading would lie past the end and the count would not be
                    // 7.
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:30:50 AM",
                        Enumerable.Range(0, 7).Select(i => "10/5/2026 10:30:" + (15 + 5 * i) + " AM,45,1").ToArray());
                    app.Open("site.ltiss", app.Main.Summary);
                    App.Find<CheckBox>(app.Main.Summary, "chkDateTimeFilter").Checked = true;
                    Assert.Equal(Strings.TXT_VEHICLES + Strings.TXT_EQUALS + "7", App.Find<Label>(app.Main.Summary, "lblVehicles").Text);
                });
            }
        }

        [Fact]
        public void TheDateFilterReadsItsDatesUnderADayMonthCulture()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    // The culture is switched only while the filter is turned on, and the finally
                    // block restores it so the rest of the test runs under the culture it started
                    // with.
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                    // en-GB reads numeric dates day first, and the single reading must still be
                    // kept when the filter is applied under it.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                    try { App.Find<CheckBox>(app.Main.Summary, "chkDateTimeFilter").Checked = true; }
                    finally { Thread.CurrentThread.CurrentCulture = culture; }
                    Assert.Equal(Strings.TXT_VEHICLES + Strings.TXT_EQUALS + "1", App.Find<Label>(app.Main.Summary, "lblVehicles").Text);
                });
            }
        }

        [Fact]
        public void ALaterStartDayTakesATimeEarlierThanTheFirstReading()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    // The first reading is on the survey's first day, and the other two are on the
                    // second day at 9:00 and 11:00.
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/6/2026 11:00:00 AM",
                        "10/5/2026 10:31:00 AM,45,1", "10/6/2026 9:00:00 AM,46,1", "10/6/2026 11:00:00 AM,47,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    // The start moves to the second day at 8:00, a time of day earlier than the
                    // first reading's 10:30:10. Both second-day readings are then counted, giving
                    // 2, and the first-day reading is left out.
                    App.Find<DateTimePicker>(app.Main.Summary, "dtpStartDate").Value = new DateTime(2026, 10, 6);
                    DateTimePicker time = App.Find<DateTimePicker>(app.Main.Summary, "dtpStartTime");
                    // Only the hour is set, keeping the date part the picker already holds.
                    time.Value = time.Value.Date.AddHours(8);
                    App.Find<CheckBox>(app.Main.Summary, "chkDateTimeFilter").Checked = true;
                    Assert.Equal(Strings.TXT_VEHICLES + Strings.TXT_EQUALS + "2", App.Find<Label>(app.Main.Summary, "lblVehicles").Text);
                });
            }
        }

        [Fact]
        public void AFractionalSpeedIsMarkedInvalid()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 10:40:00 AM", "10/5/2026 10:31:00 AM,45,1");
                    app.Open("site.ltiss", app.Main.Summary);
                    // The speed filter is turned on first; after that, a low bound with a fraction
                    // is typed, and a red text box marks it as refused.
                    App.Find<CheckBox>(app.Main.Summary, "chkSpeedFilter").Checked = true;
                    TextBox low = App.Find<TextBox>(app.Main.Summary, "txtLow");
                    low.Text = "40.5";
                    Assert.Equal(Color.Red, low.BackColor);
                });
            }
        }
    }

    /// <summary>The interval reports of the Summary view.</summary>
    public class IntervalReportTests
    {
        static void OpenSurvey(App app)
        {
            // There are five readings, three positive and two negative. The first is exactly at
            // the survey start and the last exactly at its end.
            app.Survey("site.ltiss", "10/5/2026 10:30:10 AM", "10/5/2026 11:20:00 AM",
                "10/5/2026 10:30:10 AM,45,1", "10/5/2026 10:44:30 AM,38,1", "10/5/2026 10:52:00 AM,-41,1",
                "10/5/2026 11:14:30 AM,47,1", "10/5/2026 11:20:00 AM,-50,1");
            app.Open("site.ltiss", app.Main.Summary);
        }

        /// <summary>The label and the total of each interval row of a CSV report.</summary>
        static string[] Rows(string[] report)
        {
            // Interval rows are the lines after the one holding the minute-intervals heading and
            // before the totals line. Each row is reduced to its first comma field, the label, and
            // its last field, the total.
            return report.SkipWhile(l => !l.Contains(Strings.TXT_MINUTEINTERVALS)).Skip(1)
                .TakeWhile(l => !l.StartsWith(Strings.TXT_TOTALS))
                .Select(l => l.Split(',').First() + " " + l.Split(',').Last()).ToArray();
        }

        static string Row(int hour, int minute, int endMinute, int total)
        {
            DateTime start = new DateTime(2026, 10, 5, hour, minute, 0);
            // Labels use the current culture's short date and time for the start and its short
            // time for the end, so the expected rows follow the culture the test runs under. In
            // en-US, Row(10, 30, 44, 2) ends with 10:30 AM - 10:44 AM 2.
            return start.ToString("g") + " - " + start.Date.AddHours(hour).AddMinutes(endMinute).ToString("t") + " " + total;
        }

        [Fact]
        public void RowsRunFromTheStartOfTheirIntervalToItsLastSecond()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenSurvey(app);
                    // In 15-minute rows, 10:30:10 and 10:44:30 fall in 10:30 to 10:44, which runs
                    // to 10:44:59, giving 2; the readings at 10:52, 11:14:30 and 11:20 give 1
                    // each. In 30-minute rows, the first three readings give 3 and the last two
                    // give 2.
                    Assert.Equal(new[] { Row(10, 30, 44, 2), Row(10, 45, 59, 1), Row(11, 0, 14, 1), Row(11, 15, 29, 1) }, Rows(app.SaveReport(1, 1)));
                    Assert.Equal(new[] { Row(10, 30, 59, 3), Row(11, 0, 29, 2) }, Rows(app.SaveReport(2, 1)));
                });
            }
        }

        [Fact]
        public void TheApproachingFilterCountsTheApproachingVehicles()
        {
            using (App app = new App())
            {
                App.Run(() =>
                {
                    OpenSurvey(app);
                    App.Find<ComboBox>(app.Main.Summary, "cboDirection").SelectedIndex = 1;
                    // Of the three positive speeds, 45 and 38 fall in the 10 o'clock row and 47 in
                    // the 11 o'clock row. The rows start on the hour, not at 10:30.
                    Assert.Equal(new[] { Row(10, 0, 59, 2), Row(11, 0, 59, 1) }, Rows(app.SaveReport(3, 1)));
                });
            }
        }
    }
}
