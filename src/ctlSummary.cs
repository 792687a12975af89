/*
 * Computes speed statistics for the vehicle records of the file held in frmMain.cFile, shows them
 * on screen, and saves or prints them as reports. UpdateSummary filters records by time, speed and
 * direction into a 200-slot speed histogram. From it, it derives the count, lowest, highest and
 * average speeds and the pace range, and UpdatePercentiles adds the percentiles and pace shares.
 * Ticking a filter, typing a speed bound or choosing a direction reruns it, and the save and print
 * buttons rerun it first, so reports use the current settings. Summary reports walk the histogram.
 * Interval reports regroup the same records into 13 speed columns from BuildIntervalBins, with one
 * row per 15, 30 or 60 minute window built by BinStart, BinEnd and IntervalLine. Saving writes a
 * .txt or .csv file under SSREPORTDIR; printing drives a PrintDocument whose page handler draws
 * from the same fields, and BeginPrint resets the paging state.
 */
namespace SpeedStatPC {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;

    public class ctlSummary : ctlBaseControl {

        /// <summary>
        /// Fills captions and the fixed list items from Strings. The suffix list is filled before
        /// cboReportType.SelectedIndex is set, because that assignment raises
        /// cboReportType_SelectedIndexChanged, which indexes file_suffixes with the new selection
        /// whenever frmMain and its file are already set.
        /// </summary>
        public ctlSummary() {
            // This call is required by designer
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            chkDateTimeFilter.Text = Strings.CAP_DATEANDTIMEFILTER;
            chkSpeedFilter.Text = Strings.CAP_SPEEDFILTER;
            lblLow.Text = Strings.CAP_LOW;
            lblHigh.Text = Strings.CAP_HIGH;
            lblDirectionFilter.Text = Strings.CAP_DIRECTIONFILTER;
            grpPercentiles.Text = Strings.MNU_PERCENTILES;
            grpSummary.Text = Strings.CAP_SUMMARY;
            lblReportTypeCaption.Text = Strings.CAP_REPORTTYPE;
            cboReportType.Items.Clear();
            cboReportType.Items.Add(Strings.MNU_SUMMARY);
            cboReportType.Items.Add(Strings.MNU_15);
            cboReportType.Items.Add(Strings.MNU_30);
            cboReportType.Items.Add(Strings.MNU_60);
            // file_suffixes runs parallel to cboReportType's items: entry i is the name suffix for
            // report type i. Both lists must keep the order used by the switch in
            // btnSaveReport_Click: 0 is the summary, and 1 to 3 are the 15, 30 and 60 minute
            // interval reports.
            file_suffixes.Add(Strings.SUF_SUMMARY);
            file_suffixes.Add(Strings.SUF_15MIN);
            file_suffixes.Add(Strings.SUF_30MIN);
            file_suffixes.Add(Strings.SUF_60MIN);
            cboReportType.SelectedIndex = 0;
            lblReportFormatCaption.Text = Strings.CAP_REPORTFORMAT;
            cboReportFormat.Items.Clear();
            // Index 0 is the text layout and index 1 the spreadsheet layout; getSuffix,
            // bSpreadsheetFormat and the CSV tests in the writers all compare against these
            // indices.
            cboReportFormat.Items.Add(Strings.OPT_TEXTREPORT);
            cboReportFormat.Items.Add(Strings.OPT_SPREADSHEETREPORT);
            cboReportFormat.SelectedIndex = 0;
            lblReportFileCaption.Text = Strings.CAP_REPORTFILE;
            btnAddData.Text = Strings.BTN_ADDDATA;
            btnSaveReport.Text = Strings.BTN_SAVE;
            btnPrintReport.Text = Strings.BTN_PRINTREPORT;
            btnClose.Text = Strings.BTN_CLOSE;
        }

        /// <summary>
        /// Resets every filter to the loaded file's full range and recomputes the summary. It reads
        /// frmMain.cFile from its first lines without a check, so a file must be loaded before this
        /// runs.
        /// </summary>
        public override void InitControl() {
            base.InitControl();

            this.SerialReturn = frmMainForm.SerialReturnCode.Main;

            lblControlCaption.Text = frmMain.cFile.strFileName;

            chkDateTimeFilter.Text = Strings.CAP_DATEANDTIMEFILTER;
            chkDateTimeFilter.Checked = false;
            lblStart.Text = Strings.CAP_START;
            // Each picker's range is first widened to the full DateTimePicker range, because
            // DateTimePicker rejects a MaxDate below its current MinDate and a MinDate above its
            // current MaxDate. Without this, moving to a file whose span lies wholly outside the
            // previous one would throw. MaxDate is then set before MinDate, which cannot fail
            // because MinDate is still at its lowest.
            dtpStartDate.MinDate = DateTimePicker.MinimumDateTime;
            dtpStartDate.MaxDate = DateTimePicker.MaximumDateTime;
            dtpStartDate.MaxDate = frmMain.cFile.EndTime;
            dtpStartDate.MinDate = frmMain.cFile.StartTime;
            // The time pickers get the same widen-then-narrow sequence, limited to the whole days
            // of the file's span, because only their time of day is used with any picked date.
            dtpStartTime.MinDate = DateTimePicker.MinimumDateTime;
            dtpStartTime.MaxDate = DateTimePicker.MaximumDateTime;
            // Example: a file running from mid-afternoon of its first day to the morning of its
            // third day lets the time pickers run from midnight of the first day to 23:59:59 of
            // the third.
            dtpStartTime.MaxDate = frmMain.cFile.EndTime.Date.AddDays(1).AddSeconds(-1);
            dtpStartTime.MinDate = frmMain.cFile.StartTime.Date;
            dtpStartTime.Value = frmMain.cFile.StartTime;
            lblTo.Text = Strings.CAP_TO;
            dtpEndDate.MinDate = DateTimePicker.MinimumDateTime;
            dtpEndDate.MaxDate = DateTimePicker.MaximumDateTime;
            dtpEndDate.MaxDate = frmMain.cFile.EndTime;
            dtpEndDate.MinDate = frmMain.cFile.StartTime;
            dtpEndTime.MinDate = DateTimePicker.MinimumDateTime;
            dtpEndTime.MaxDate = DateTimePicker.MaximumDateTime;
            dtpEndTime.MaxDate = frmMain.cFile.EndTime.Date.AddDays(1).AddSeconds(-1);
            dtpEndTime.MinDate = frmMain.cFile.StartTime.Date;
            dtpEndTime.Value = frmMain.cFile.EndTime;

            chkSpeedFilter.Checked = false;
            // Setting these texts raises TextChanged, which InitializeComponent wires to
            // chkSpeedFilter_CheckedChanged, so each assignment also reruns UpdateSummary. The
            // boxes start at the file's own lowest and highest speeds, so ticking the filter
            // without editing them gives the same bounds as the unfiltered case.
            txtLow.Text = frmMain.cFile.iLowestSpeed.ToString();
            txtHigh.Text = frmMain.cFile.iHighestSpeed.ToString();

            // The item order fixes the meaning of the index: 0 keeps all vehicles, 1 equals
            // FILTER_APPROACHING and 2 equals FILTER_DEPARTING. The selection is restored from
            // frmMain.iSelectedDirectionIdx, which the direction handler and both report writers
            // update.
            cboDirection.Items.Clear();
            cboDirection.Items.Add(Strings.OPT_ALLVEHICLES);
            cboDirection.Items.Add(frmMain.cFile.strApproachingCaption);
            cboDirection.Items.Add(frmMain.cFile.strDepartingCaption);
            cboDirection.SelectedIndex = frmMain.iSelectedDirectionIdx;

            // Called explicitly because the assignments above raise their change events only when
            // a value actually changes, so this guarantees one fresh computation for the newly
            // loaded file.
            UpdateSummary();

            if (frmMain != null && frmMain.cFile != null)
                txtReportFileName.Text = frmMain.cFile.strFileName.Replace(".ltiss", "").Replace(".spb", "") + file_suffixes[0];
        }

        /// <summary>
        /// Stores the choice in frmMain so InitControl can restore it next time, then recomputes
        /// with the new direction.
        /// </summary>
        private void cboDirection_SelectedIndexChanged(object sender, System.EventArgs e) {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            UpdateSummary();
        }

        /// <summary>
        /// Enables the four pickers only while the filter is ticked. UpdateSummary reads the
        /// checkbox itself, so unticking returns to the file's whole span without touching the
        /// picker values. The pickers have no change handler of their own, so a new picker value
        /// takes effect at the next recompute, such as this one, a filter change or a save or
        /// print.
        /// </summary>
        private void chkDateTimeFilter_CheckedChanged(object sender, System.EventArgs e) {
            dtpStartDate.Enabled = chkDateTimeFilter.Checked;
            dtpStartTime.Enabled = chkDateTimeFilter.Checked;
            dtpEndDate.Enabled = chkDateTimeFilter.Checked;
            dtpEndTime.Enabled = chkDateTimeFilter.Checked;
            UpdateSummary();
        }

        /// <summary>
        /// This is also the TextChanged handler of txtLow and txtHigh, so every edit in either box
        /// recomputes the summary.
        /// </summary>
        private void chkSpeedFilter_CheckedChanged(object sender, System.EventArgs e) {
            txtLow.Enabled = chkSpeedFilter.Checked;
            txtHigh.Enabled = chkSpeedFilter.Checked;
            UpdateSummary();
        }

        /// <summary>
        /// Rebuilds all summary fields from scratch: reportBins[s] counts matching vehicles whose
        /// absolute speed is s, so speeds must stay below 200. rptLowSpeed starts at 200 and
        /// rptHighSpeed at 0 so the first match sets both through Math.Min and Math.Max. If nothing
        /// matches they stay 200 and 0, and every later loop from rptLowSpeed to rptHighSpeed then
        /// runs zero times.
        /// </summary>
        private void UpdateSummary() {
            frmMain.cFile.SummarizeSpeeds();
            reportBins = new int[200];
            rptCars = 0;
            rptAvgSpeed = 0;
            rptHighSpeed = 0;
            rptLowSpeed = 200;

            if (chkDateTimeFilter.Checked == true) {
                // The date comes from the date picker and the time, with its seconds, from the
                // time picker.
                reportStartTime = DateTime.Parse(dtpStartDate.Value.ToString("d", Program.USA) + " " + dtpStartTime.Value.ToString("T", Program.USA), Program.USA);
                // Both bounds are inclusive in the loop below, and the time pickers keep seconds.
                // An end of 17:00:00 therefore still takes a record stamped exactly 17:00:00.
                reportEndTime = DateTime.Parse(dtpEndDate.Value.ToString("d", Program.USA) + " " + dtpEndTime.Value.ToString("T", Program.USA), Program.USA);
            } else {
                reportStartTime = frmMain.cFile.StartTime;
                reportEndTime = frmMain.cFile.EndTime;
            }

            // With the speed filter on, an invalid entry in either box, or a high bound not above
            // the low one, returns at once. The fields reset above stay reset, and the labels keep
            // their previous text. Example: low 30 and high 30 marks txtHigh invalid. A save or
            // print pressed in this state finds rptCars at 0 and reports that no vehicles were
            // recorded.
            if (chkSpeedFilter.Checked == true) {
                if (!txtLow.Valid() || !txtHigh.Valid()) return;
                reportLowSpeed = txtLow.ValueAsSpeed;
                reportHighSpeed = txtHigh.ValueAsSpeed;
                if (reportHighSpeed <= reportLowSpeed) {
                    txtHigh.SetInvalid();
                    return;
                }
            } else {
                reportLowSpeed = frmMain.cFile.iLowestSpeed;
                reportHighSpeed = frmMain.cFile.iHighestSpeed;
            }

            // The sign of Speed gives the direction. Approaching keeps only records with Speed >=
            // 0 and departing only Speed <= 0, so a zero speed passes either filter. The magnitude
            // is then tested against the inclusive time and speed bounds. Example: Speed -42 is
            // dropped by the approaching filter, and with no direction filter it counts into
            // reportBins[42].
            for (int iRecord = 0; iRecord < frmMain.cFile.iCars; iRecord++) {
                Record rptCar = frmMain.cFile.Records[iRecord];
                bool bInDirection = true;
                if (frmMain.iSelectedDirectionIdx == FILTER_APPROACHING && rptCar.Speed < 0) bInDirection = false;
                if (frmMain.iSelectedDirectionIdx == FILTER_DEPARTING && rptCar.Speed > 0) bInDirection = false;

                int iSpeed = Math.Abs(rptCar.Speed);
                DateTime dtRecordedDate = rptCar.DateRecorded;
                if (dtRecordedDate >= reportStartTime && dtRecordedDate <= reportEndTime && iSpeed >= reportLowSpeed && iSpeed <= reportHighSpeed && bInDirection == true) {
                    reportBins[iSpeed] += 1;
                    rptAvgSpeed += iSpeed;
                    rptLowSpeed = Math.Min(rptLowSpeed, iSpeed);
                    rptHighSpeed = Math.Max(rptHighSpeed, iSpeed);
                    rptCars += 1;
                }
            }

            // rptAvgSpeed holds the sum of speeds, and the division is done in double. With zero
            // matching vehicles it is 0/0, which gives NaN; the labels test for that below.
            rptAvgSpeed = Math.Round(rptAvgSpeed / rptCars, 2);
            // The pace range is ten whole speeds, from pace-5 to pace+4 around the floored
            // average; Math.Max keeps its low end at 0 or above. Example: average 48.7 gives pace
            // 48 and range 43 to 52, and average 3.2 gives pace 5 and range 0 to 9.
            rptPace = (int)Math.Max(Math.Floor(rptAvgSpeed), 5);
            rptPaceFrom = rptPace - 5;
            rptPaceTo = rptPace + 4;

            // Must follow the pace values above, because UpdatePercentiles sorts each bin into
            // under, in or over that range.
            UpdatePercentiles();

            lblVehicles.Text = Strings.TXT_VEHICLES + Strings.TXT_EQUALS + rptCars.ToString();
            lblSpeedLimit.Text = Strings.TXT_SPEEDLIMIT + Strings.TXT_EQUALS + frmMain.cFile.SpeedLimit.ToString();
            // A NaN average, which means no matching vehicles, leaves these labels blank rather
            // than showing "NaN" or the unset bounds.
            lblLowestSpeed.Text = double.IsNaN(rptAvgSpeed) ? "" : Strings.TXT_LOWESTSPEED + Strings.TXT_EQUALS + rptLowSpeed.ToString();
            lblHighestSpeed.Text = double.IsNaN(rptAvgSpeed) ? "" : Strings.TXT_HIGHESTSPEED + Strings.TXT_EQUALS + rptHighSpeed.ToString();
            lblAvgSpeed.Text = double.IsNaN(rptAvgSpeed) ? "" : Strings.TXT_AVERAGESPEED + Strings.TXT_EQUALS + rptAvgSpeed.ToString();
            lblPaceSpeed.Text = double.IsNaN(rptAvgSpeed) ? "" : Strings.CAP_PACESPEED + Strings.TXT_EQUALS + rptPaceFrom.ToString() + " " + Strings.TXT_TO + " " + rptPaceTo.ToString();
        }

        /// <summary>
        /// Walks the histogram from the lowest to the highest matched speed, adding each bin's
        /// share of rptCars to a running fraction p. Each percentile is the first speed at which p
        /// goes strictly above its threshold. Example: 4 cars at 30, 4 at 35 and 2 at 40 give p =
        /// 0.4, 0.8 and 1.0, so the 15th is 30, the 50th is 35, and the 85th and 95th are both 40.
        /// </summary>
        private void UpdatePercentiles() {
            p15th = 0;
            p50th = 0;
            p85th = 0;
            p95th = 0;
            // The guard tests the file's record count, not rptCars. With no records in the file it
            // returns before the labels and pace shares are touched. When records exist but none
            // match, the loops run zero times because rptLowSpeed (200) is above rptHighSpeed (0):
            // the labels then show 0 and all three pace shares are 0.
            if (frmMain.cFile.iCars == 0) return;

            double p = 0;
            for (int iBin = rptLowSpeed; iBin <= rptHighSpeed; iBin++) {
                p += Convert.ToDouble(reportBins[iBin]) / rptCars;
                // The == 0 tests make each percentile latch on its first crossing, so later bins
                // cannot overwrite it.
                if (p15th == 0 && p > 0.15) p15th = iBin;
                if (p50th == 0 && p > 0.5) p50th = iBin;
                if (p85th == 0 && p > 0.85) p85th = iBin;
                if (p95th == 0 && p > 0.95) p95th = iBin;
            }

            lbl15th.Text = Strings.TXT_15THPERCENTILE + "=" + p15th.ToString();
            lbl50th.Text = Strings.TXT_50THPERCENTILE + "=" + p50th.ToString();
            lbl85th.Text = Strings.TXT_85THPERCENTILE + "=" + p85th.ToString();
            lbl95th.Text = Strings.TXT_95THPERCENTILE + "=" + p95th.ToString();

            p = 0;
            rptPaceUnder = 0;
            rptPaceIn = 0;
            rptPaceOver = 0;
            // Splits the matched vehicles into fractions below, inside and above the pace range;
            // for any non-empty result the three add up to 1, apart from rounding. Example: range
            // 43 to 52 with 10 cars, 2 of them under 43 and 1 over 52, gives 0.2, 0.7 and 0.1.
            for (int iBin = rptLowSpeed; iBin <= rptHighSpeed; iBin++) {
                p += Convert.ToDouble(reportBins[iBin]) / rptCars;

                if (iBin < rptPaceFrom) rptPaceUnder += Convert.ToDouble(reportBins[iBin]) / rptCars;
                if (iBin >= rptPaceFrom && iBin <= rptPaceTo) rptPaceIn += Convert.ToDouble(reportBins[iBin]) / rptCars;
                if (iBin > rptPaceTo) rptPaceOver += Convert.ToDouble(reportBins[iBin]) / rptCars;
            }
        }

        /// <summary>
        /// Hands control back to frmMain's main menu; nothing on this control is saved first.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e) {
            frmMain.ActivateControl(frmMain.MainMenu);
        }

        /// <summary>
        /// Offers a default report name for the newly chosen type: CleanFileName plus the matching
        /// suffix. The null checks matter because the constructor sets SelectedIndex, which raises
        /// this event, and frmMain or its file may not be set at that point.
        /// </summary>
        private void cboReportType_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (frmMain != null && frmMain.cFile != null) txtReportFileName.Text = frmMain.cFile.CleanFileName + file_suffixes[cboReportType.SelectedIndex];
        }

        /// <summary>
        /// Extension follows cboReportFormat: index 0, the text layout, gives .txt, and any other
        /// index gives .csv.
        /// </summary>
        private string getSuffix() {
            return (cboReportFormat.SelectedIndex == 0 ? ".txt" : ".csv");
        }

        private void btnSaveReport_Click(object sender, System.EventArgs e) {
            if (!txtReportFileName.Valid()) return;
            // UpdateSummary runs again so the report always uses the current filter and picker
            // settings. If the speed filter is invalid it returns early with rptCars at 0, which
            // leads to the no-vehicles message.
            UpdateSummary();
            if (rptCars == 0) {
                MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
            } else {
                // bSpreadsheetFormat must be set before the writers run, because IntervalLine and
                // AddDelimiter read this field rather than the combo box.
                bSpreadsheetFormat = (cboReportFormat.SelectedIndex == 1);
                strReportFileName = txtReportFileName.Text + getSuffix();
                // The full path is SSREPORTDIR plus the name and extension; declining the prompt
                // returns before anything is opened, so the existing file stays as it was.
                if (File.Exists(SSREPORTDIR + strReportFileName)) {
                    if (MessageBox.Show(this, Strings.QRY_OVERWRITEFILE + " " + strReportFileName + Strings.QRY_QUESTIONMARK, Strings.APP_TITLE, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                }
                // The cases follow the order of cboReportType's items from the constructor, and
                // the interval cases pass the window length in minutes.
                switch (cboReportType.SelectedIndex) {
                    case 0:  //Summary Report
                        WriteSummaryReport();
                        break;
                    case 1:  //Interval Reports
                        WriteIntervalReport(15);
                        break;
                    case 2:
                        WriteIntervalReport(30);
                        break;
                    case 3:
                        WriteIntervalReport(60);
                        break;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes a text report with a header block of file details and active filters, then
        /// aligned summary lines, the pace and percentile figures, and one table row per speed from
        /// rptLowSpeed to rptHighSpeed. Only the table changes with the format: in CSV mode it
        /// becomes comma-separated, while the lines above stay plain text. Any exception while
        /// writing is shown in a message box instead of propagating.
        /// </summary>
        private void WriteSummaryReport() {
            bool bCSVFormat = (cboReportFormat.SelectedIndex == 1);
            string strHeader = "";
            try {
                // The false argument makes StreamWriter overwrite rather than append, matching the
                // overwrite prompt in btnSaveReport_Click.
                StreamWriter outputFile = new StreamWriter(SSREPORTDIR + strReportFileName, false);
                outputFile.WriteLine(Strings.CAP_FILE + " " + frmMain.cFile.CleanFileName);
                outputFile.WriteLine(Strings.CAP_LOCATION + " " + frmMain.cFile.strLocation);
                outputFile.WriteLine(Strings.CAP_OPERATOR + " " + frmMain.cFile.strOperator);
                if (frmMain.cFile.strWeather.Length > 0) outputFile.WriteLine(Strings.CAP_WEATHER + " " + frmMain.cFile.strWeather);
                outputFile.WriteLine(Strings.CAP_SPEEDLIMIT + " " + frmMain.cFile.SpeedLimit.ToString() + strUnits());
                outputFile.WriteLine(Strings.CAP_DATE + " " + frmMain.cFile.StartTime + Strings.TXT_TO + frmMain.cFile.EndTime);
                // Filter lines appear only for the filters that are ticked, and show the bounds
                // UpdateSummary last stored.
                if (chkDateTimeFilter.Checked) outputFile.WriteLine(Strings.TXT_TIMEFILTER + ": " + reportStartTime.ToString("G", Program.USA) + Strings.TXT_TO + reportEndTime.ToString("G", Program.USA));
                if (chkSpeedFilter.Checked) outputFile.WriteLine(Strings.TXT_SPEEDFILTER + ": " + reportLowSpeed.ToString() + Strings.TXT_TO + reportHighSpeed.ToString() + " " + strUnits());
                // The direction index is copied to frmMain here. An index above 0 means a
                // direction filter is active, which adds a line.
                frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
                if (frmMain.iSelectedDirectionIdx > 0) {
                    outputFile.WriteLine(Strings.TXT_DIRECTIONFILTER + ": " + frmMain.DirectionText());
                }
                outputFile.WriteLine("");

                // The widest of the four labels gives the common width passed to PadStringRight
                // for each line. For example, labels of 24, 20, 13 and 21 characters all get width
                // 24.
                int iMinLength = Strings.TXT_TOTALVEHICLESINREPORT.Length;
                iMinLength = Math.Max(iMinLength, Strings.TXT_LOWESTRECORDEDSPEED.Length);
                iMinLength = Math.Max(iMinLength, Strings.TXT_AVERAGESPEED.Length);
                iMinLength = Math.Max(iMinLength, Strings.TXT_HIGHESTRECORDEDSPEED.Length);
                outputFile.WriteLine(PadStringRight(Strings.TXT_TOTALVEHICLESINREPORT, iMinLength) + Strings.TXT_EQUALS + rptCars.ToString());
                outputFile.WriteLine(PadStringRight(Strings.TXT_LOWESTRECORDEDSPEED, iMinLength) + Strings.TXT_EQUALS + rptLowSpeed.ToString());
                outputFile.WriteLine(PadStringRight(Strings.TXT_AVERAGESPEED, iMinLength) + Strings.TXT_EQUALS + FormatNum(rptAvgSpeed));
                outputFile.WriteLine(PadStringRight(Strings.TXT_HIGHESTRECORDEDSPEED, iMinLength) + Strings.TXT_EQUALS + rptHighSpeed.ToString());
                outputFile.WriteLine("");

                // The pace line shows the ten-speed range from UpdateSummary. The three shares
                // below are fractions scaled to percent: the under share uses FormatNum's default,
                // and the other two use one decimal.
                outputFile.WriteLine("10" + strUnits() + " " + Strings.TXT_PACESPEED + Strings.TXT_EQUALS + rptPaceFrom.ToString() + " - " + rptPaceTo.ToString());
                iMinLength = Strings.TXT_PERCENTUNDERPACESPEED.Length;
                iMinLength = Math.Max(iMinLength, Strings.TXT_PERCENTINPACESPEED.Length);
                iMinLength = Math.Max(iMinLength, Strings.TXT_PERCENTOVERPACESPEED.Length);
                outputFile.WriteLine(PadStringRight(Strings.TXT_PERCENTUNDERPACESPEED, iMinLength) + Strings.TXT_EQUALS + FormatNum(rptPaceUnder * 100));
                outputFile.WriteLine(PadStringRight(Strings.TXT_PERCENTINPACESPEED, iMinLength) + Strings.TXT_EQUALS + FormatNum(rptPaceIn * 100, 1));
                outputFile.WriteLine(PadStringRight(Strings.TXT_PERCENTOVERPACESPEED, iMinLength) + Strings.TXT_EQUALS + FormatNum(rptPaceOver * 100, 1));
                outputFile.WriteLine("");

                outputFile.WriteLine(Strings.TXT_15THPERCENTILE + Strings.TXT_EQUALS + p15th.ToString());
                outputFile.WriteLine(Strings.TXT_50THPERCENTILE + Strings.TXT_EQUALS + p50th.ToString());
                outputFile.WriteLine(Strings.TXT_85THPERCENTILE + Strings.TXT_EQUALS + p85th.ToString());
                outputFile.WriteLine(Strings.TXT_95THPERCENTILE + Strings.TXT_EQUALS + p95th.ToString());
                outputFile.WriteLine("");

                // StartP holds cumulative column stops for the text table. The speed column is the
                // Speed heading plus 3, the count column adds the Count heading plus 3, and the
                // percent column adds the Percent heading. Example: headings of 5, 5 and 7
                // characters give stops 8, 16 and 23.
                double p = 0;
                int[] StartP = new int[3];
                StartP[0] = Strings.TXT_SPEED.Length + 3;
                StartP[1] = Strings.TXT_COUNT.Length + 3 + StartP[0];
                StartP[2] = Strings.TXT_PERCENT.Length + StartP[1];
                if (bCSVFormat) {
                    strHeader = Strings.TXT_SPEED + "," + Strings.TXT_COUNT + "," + Strings.TXT_PERCENT + "," + Strings.TXT_CUMPERCENT;
                } else {
                    strHeader = Strings.TXT_SPEED + "  " + Strings.TXT_COUNT + "  " + Strings.TXT_PERCENT + "   " + Strings.TXT_CUMPERCENT;
                }
                outputFile.WriteLine(strHeader);

                string outputStr;
                // p is the running cumulative fraction, so the last column climbs to 100 at
                // rptHighSpeed. Each text row is padded out to the next stop before the following
                // value is appended, so a short number never shifts the next column.
                for (int iBin = rptLowSpeed; iBin <= rptHighSpeed; iBin++) {
                    p += (double)reportBins[iBin] / (double)rptCars;
                    if (bCSVFormat) {
                        outputStr = iBin.ToString() + "," + reportBins[iBin] + "," + FormatNum((double)reportBins[iBin] / (double)rptCars * 100, 1) + "," + FormatNum(p * 100, 1);
                    } else {
                        outputStr = " " + PadStringLeft(iBin.ToString(), 4);
                        outputStr = PadStringRight(outputStr, StartP[0]);
                        outputStr += PadStringLeft(reportBins[iBin].ToString(), 4);
                        outputStr = PadStringRight(outputStr, StartP[1]);
                        outputStr += PadStringLeft(FormatNum((double)reportBins[iBin] / (double)rptCars * 100, 1), 2);
                        outputStr = PadStringRight(outputStr, StartP[2]);
                        outputStr += PadStringLeft(FormatNum(p * 100, 1), 5);
                    }
                    outputFile.WriteLine(outputStr);
                }
                outputFile.Close();
                MessageBox.Show(Strings.TXT_REPORTSAVED);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes a table with one row per time window and one column per speed group from
        /// BuildIntervalBins, followed by a totals row and a percentage row. Records are read in
        /// list order. Whenever a record's time passes the current window's end, IntervalLine
        /// writes that window and moves on, so rows come out in time order only if Records is in
        /// time order.
        /// </summary>
        private void WriteIntervalReport(int interval) {
            bool bInDirection;
            double dTotalSum = 0;

            int iBin, iTotalSum, ThisSpeed;
            string ThisLine = "";
            DateTime ThisDate = DateTime.Now;
            Record rptCar;
            IntervalBins = new int[15];
            IntervalBinsStart = new int[15];
            IntervalBinsEnd = new int[15];
            IntervalIndicies = new int[200];
            IntervalTotals = new int[15];

            try {
                // BuildIntervalBins must run first. It fills IntervalBinsStart and IntervalBinsEnd
                // for the header and the speed-to-column map IntervalIndicies, and it zeroes the
                // counters IntervalLine accumulates into.
                BuildIntervalBins();

                StreamWriter IOfile = new StreamWriter(SSREPORTDIR + strReportFileName, false);
                IOfile.WriteLine(Strings.CAP_FILE + " " + frmMain.cFile.CleanFileName);
                IOfile.WriteLine(Strings.CAP_LOCATION + " " + frmMain.cFile.strLocation);
                IOfile.WriteLine(Strings.CAP_OPERATOR + " " + frmMain.cFile.strOperator);
                if (frmMain.cFile.strWeather.Length > 0) IOfile.WriteLine(Strings.CAP_WEATHER + " " + frmMain.cFile.strWeather);
                IOfile.WriteLine(Strings.CAP_SPEEDLIMIT + " " + frmMain.cFile.SpeedLimit.ToString() + strUnits());
                IOfile.WriteLine(Strings.CAP_DATE + " " + frmMain.cFile.StartTime.ToString("G", Program.USA) + Strings.TXT_TO + frmMain.cFile.EndTime.ToString("G", Program.USA));
                if (chkDateTimeFilter.Checked) IOfile.WriteLine(Strings.TXT_TIMEFILTER + " " + reportStartTime.ToString("G", Program.USA) + Strings.TXT_TO + reportEndTime.ToString("G", Program.USA));
                if (chkSpeedFilter.Checked) IOfile.WriteLine(Strings.TXT_SPEEDFILTER + " " + reportLowSpeed + Strings.TXT_TO + reportHighSpeed + " " + strUnits());
                frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
                if (frmMain.iSelectedDirectionIdx > 0) {
                    IOfile.WriteLine(Strings.TXT_DIRECTIONFILTER + ": " + frmMain.DirectionText());
                }
                IOfile.WriteLine("");

                // The first column is at least 29 characters wide, and every speed column after it
                // is 6 characters, so in text format column i ends at MinLen + 6*i.
                string strX = interval + " " + Strings.TXT_MINUTEINTERVALS;
                int MinLen = Math.Max(strX.Length, 29);

                if (!bSpreadsheetFormat) {
                    strX = PadStringRight(strX, MinLen);
                } else {
                    strX = strX + ",";
                }
                for (iBin = 1; iBin <= 13; iBin++) {
                    if (!bSpreadsheetFormat) {
                        // A range starting below 10 gets a leading blank so that one- and
                        // two-digit ranges line up. Example with speed limit 40: the header reads
                        // " 0-27", "28-29", "30-31" and so on up to the top group.
                        if (IntervalBinsStart[iBin] < 10) strX = strX + " "; //Add Blank
                        strX = strX + System.Convert.ToString(IntervalBinsStart[iBin]) + "-" + System.Convert.ToString(IntervalBinsEnd[iBin]);
                        strX = PadStringRight(strX, MinLen + (iBin * 6));
                    } else {
                        strX = strX + System.Convert.ToString(IntervalBinsStart[iBin]) + "-" + System.Convert.ToString(IntervalBinsEnd[iBin]) + ",";
                    }
                }
                strX = strX + " " + Strings.TXT_TOTAL;
                IOfile.WriteLine(strX);

                // The first window is the 15, 30 or 60 minute block containing reportStartTime,
                // not the file's first record. Records before it never advance the window and are
                // dropped by the time test.
                BinStartDate = BinStart(reportStartTime, interval);
                BinEndDate = BinEnd(reportStartTime, interval);
                // Rows are written up to the window of the last record in Records, even past
                // reportEndTime; windows after the end time simply count nothing.
                for (int iLine = 0; iLine < frmMain.cFile.Records.Count(); iLine++) {
                    rptCar = frmMain.cFile.Records[iLine];
                    bInDirection = true;
                    ThisDate = rptCar.DateRecorded;
                    ThisSpeed = rptCar.Speed;
                    // Each IntervalLine call moves BinStartDate and BinEndDate forward one window,
                    // so the loop ends, and a gap in the records still writes a row of zeros for
                    // each empty window. Example with 15 minutes: a window ending 10:14:59 and a
                    // next record at 10:50 write rows for 10:00, 10:15 and 10:30, and the record
                    // then counts in the 10:45 window.
                    if (ThisDate > BinEndDate) {
                        while (ThisDate > BinEndDate) {
                            ThisLine = IntervalLine(interval, MinLen, ThisDate);
                            IOfile.WriteLine(ThisLine);
                        }
                    }
                    // These are the same direction and bound tests as in UpdateSummary, but a
                    // passing record is counted in its speed group rather than at its exact speed.
                    if (frmMain.iSelectedDirectionIdx == FILTER_APPROACHING && rptCar.Speed < 0) bInDirection = false;
                    if (frmMain.iSelectedDirectionIdx == FILTER_DEPARTING && rptCar.Speed > 0) bInDirection = false;
                    ThisSpeed = Math.Abs(ThisSpeed);
                    if (ThisDate >= reportStartTime && ThisDate <= reportEndTime && ThisSpeed >= reportLowSpeed && ThisSpeed <= reportHighSpeed && bInDirection) {
                        // Example with speed limit 40: a speed of 29 goes to column 2 and a speed
                        // of 55 to column 13.
                        iBin = IntervalIndicies[ThisSpeed]; //integer for speed
                        IntervalBins[iBin] = IntervalBins[iBin] + 1;
                    }
                    // Application.DoEvents lets the form process its messages and repaint while a
                    // long file is written.
                    Application.DoEvents();
                }
                // The last window is still open when the loop ends, so it is written here. With no
                // records at all, this writes one empty row for the first window.
                ThisLine = IntervalLine(interval, MinLen, ThisDate);
                IOfile.WriteLine(ThisLine);

                // IntervalTotals was filled by every IntervalLine call, so this row sums all
                // written windows; the grand total is the sum of the 13 columns.
                strX = AddDelimiter(Strings.TXT_TOTALS, MinLen);
                iTotalSum = 0;
                for (iBin = 1; iBin <= 13; iBin++) {
                    if (!bSpreadsheetFormat) strX = strX + PadStringLeft(IntervalTotals[iBin].ToString(), 4); else strX = strX + IntervalTotals[iBin].ToString();
                    strX = AddDelimiter(strX, MinLen + (iBin * 6));
                    iTotalSum = iTotalSum + IntervalTotals[iBin];
                }
                if (!bSpreadsheetFormat) strX = strX + PadStringLeft(iTotalSum.ToString(), 6); else strX = strX + iTotalSum.ToString();
                IOfile.WriteLine(strX);

                // Gives each column's share of the grand total in percent; with a zero total every
                // share stays 0. In text format a value under 10 gets a leading blank to keep
                // alignment. TrimEnd drops the comma that AddDelimiter leaves after the last
                // column in CSV.
                strX = AddDelimiter("Percentage:", MinLen);
                dTotalSum = 0;
                for (iBin = 1; iBin <= 13; iBin++) {
                    if (iTotalSum > 0) dTotalSum = 100 * (System.Convert.ToDouble(IntervalTotals[iBin]) / System.Convert.ToDouble(iTotalSum));
                    if (!bSpreadsheetFormat && dTotalSum < 10) strX = strX + " ";
                    strX = strX + FormatNum(dTotalSum, 1);
                    strX = AddDelimiter(strX, MinLen + (iBin * 6));
                }
                IOfile.WriteLine(strX.TrimEnd(','));
                IOfile.Close();

                MessageBox.Show(Strings.TXT_REPORTSAVED);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps each speed to one of 13 report columns around the speed limit and returns the first
        /// speed after the paired columns. Column 1 covers speeds up to limit-13. Columns 2 to 13
        /// each take two speeds starting at limit-12, and column 13 is then widened to
        /// cFile.MaxBin. Example with limit 40: m is 28, column 1 is 0-27, column 2 is 28-29,
        /// column 13 runs from 50 to MaxBin, and the method returns 52.
        /// </summary>
        private int BuildIntervalBins() {
            int m;

            IntervalBins = new int[15];
            IntervalBinsStart = new int[15];
            IntervalBinsEnd = new int[15];
            IntervalTotals = new int[15];
            IntervalIndicies = new int[200];

            for (int iBin = 1; iBin <= 14; iBin++) {
                IntervalBins[iBin] = 0;
                IntervalBinsStart[iBin] = 0;
                IntervalBinsEnd[iBin] = 0;
                IntervalTotals[iBin] = 0;
            }

            // m tracks the next speed still to be assigned a column.
            m = frmMain.cFile.SpeedLimit - 12;
            IntervalBinsStart[1] = 0;
            // A limit under 14 makes m fall below 2; m is then held at 1 so that the paired
            // columns start at speed 1.
            if (m < 2) {
                m = 1;
                IntervalIndicies[1] = 1;
                IntervalBinsEnd[1] = 1;
            } else {
                for (int iBin = 1; iBin <= m - 1; iBin++) {
                    IntervalIndicies[iBin] = 1;
                }
                IntervalBinsEnd[1] = m - 1;
            }

            // Each pass assigns two consecutive speeds to column iBin and records its range, with
            // each start one past the previous end.
            for (int iBin = 2; iBin <= 13; iBin++) {
                IntervalIndicies[m] = iBin;
                IntervalIndicies[m + 1] = iBin;
                m = m + 2;
                IntervalBinsStart[iBin] = IntervalBinsEnd[iBin - 1] + 1;
                IntervalBinsEnd[iBin] = IntervalBinsStart[iBin] + 1;
            }

            // MaxBin must stay below 200, the length of IntervalIndicies. If it is below m, the
            // top column keeps only the two speeds the loop gave it.
            IntervalBinsEnd[13] = frmMain.cFile.MaxBin;
            for (int iBin = m; iBin <= frmMain.cFile.MaxBin; iBin++) {
                IntervalIndicies[iBin] = 13;
            }
            return m;
        }

        /// <summary>
        /// Formats the open window as one row, moves its counts into IntervalTotals, clears them,
        /// and shifts both window bounds by the interval, so callers call it repeatedly until the
        /// window reaches a record's time. The label shows the start in the current culture's short
        /// date and time, and the end in short time.
        /// </summary>
        private string IntervalLine(int interval, int MinLen, DateTime ThisDate) {
            string ThisLine;
            int iTotal = 0;

            ThisLine = BinStartDate.ToString("g") + " - " + BinEndDate.ToString("t");
            if (!bSpreadsheetFormat) {
                ThisLine = PadStringRight(ThisLine, MinLen);
            } else {
                ThisLine = ThisLine + ",";
            }

            for (int iBin = 1; iBin <= 13; iBin++) {
                if (!bSpreadsheetFormat) ThisLine = ThisLine + PadStringLeft(IntervalBins[iBin].ToString(), 4); else ThisLine = ThisLine + IntervalBins[iBin].ToString();
                iTotal = iTotal + IntervalBins[iBin];
                IntervalTotals[iBin] = IntervalTotals[iBin] + IntervalBins[iBin];
                // Clearing here lets the next window start from zero; the totals row relies on the
                // addition just before it.
                IntervalBins[iBin] = 0;
                ThisLine = AddDelimiter(ThisLine, MinLen + (iBin * 6));
            }
            if (!bSpreadsheetFormat) ThisLine = ThisLine + PadStringLeft(iTotal.ToString(), 6); else ThisLine = ThisLine + iTotal.ToString();
            BinStartDate = BinStartDate.AddMinutes(interval);
            BinEndDate = BinEndDate.AddMinutes(interval);

            return ThisLine;
        }

        /// <summary>
        /// Ends a field: in CSV it appends a comma, and in text it pads to the column stop
        /// TargetLen.
        /// </summary>
        private string AddDelimiter(string strX, int TargetLen) {
            if (bSpreadsheetFormat) {
                return strX + ",";
            } else {
                return PadStringRight(strX, TargetLen);
            }
        }

        /// <summary>
        /// Rounds a time down to the start of its 15, 30 or 60 minute window and drops the seconds;
        /// any other interval returns midnight of that day. Example: 10:37:25 gives 10:30 for 15
        /// minutes, 10:30 for 30 and 10:00 for 60. A minute of exactly 45 matches no test and is
        /// kept, which is already a window start.
        /// </summary>
        public DateTime BinStart(DateTime ThisTime, int Interval) {
            int TimeHour, TimeMinutes;
            DateTime Result = ThisTime.Date;

            TimeHour = ThisTime.Hour;
            TimeMinutes = ThisTime.Minute;
            switch (Interval) {
                case 15: //Round to 15 minutes
                    if (TimeMinutes < 15) TimeMinutes = 0;
                    if (TimeMinutes > 14 && TimeMinutes < 30) TimeMinutes = 15;
                    if (TimeMinutes > 29 && TimeMinutes < 45) TimeMinutes = 30;
                    if (TimeMinutes > 45) TimeMinutes = 45;
                    Result = Result.AddHours(TimeHour);
                    Result = Result.AddMinutes(TimeMinutes);
                    break;
                case 30: //Round to 30 minutes
                    if (TimeMinutes < 30) TimeMinutes = 0;
                    if (TimeMinutes > 29) TimeMinutes = 30;
                    Result = Result.AddHours(TimeHour);
                    Result = Result.AddMinutes(TimeMinutes);
                    break;
                case 60: //Round to 60 minutes
                    Result = Result.AddHours(TimeHour);
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Gives the last second of the window that BinStart returns for the same time, so the two
        /// bound one window inclusively. Example: 10:37:25 gives 10:44:59 for 15 minutes and
        /// 10:59:59 for 30 and for 60. Minutes 29 and 44 match no test and are kept, which is
        /// already a window end. Any other interval returns midnight of that day.
        /// </summary>
        public DateTime BinEnd(DateTime binTime, int Interval) {
            int timeHr, timeMin;
            DateTime result = binTime.Date;

            timeHr = binTime.Hour;
            timeMin = binTime.Minute;
            switch (Interval) {
                case 15: //Round to 15 minutes
                    if (timeMin < 15) timeMin = 14;
                    if (timeMin > 14 && timeMin < 29) timeMin = 29;
                    if (timeMin > 29 && timeMin < 44) timeMin = 44;
                    if (timeMin > 44) timeMin = 59;
                    result = result.AddHours(timeHr);
                    result = result.AddMinutes(timeMin);
                    result = result.AddSeconds(59);
                    break;
                case 30: //Round to 30 minutes
                    if (timeMin < 30) timeMin = 29;
                    if (timeMin > 29) timeMin = 59;
                    result = result.AddHours(timeHr);
                    result = result.AddMinutes(timeMin);
                    result = result.AddSeconds(59);
                    break;
                case 60: //Round to 60 minutes
                    result = result.AddHours(timeHr);
                    result = result.AddMinutes(59);
                    result = result.AddSeconds(59);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the same summary and vehicle check as saving, then opens a print preview for the
        /// chosen type; no file name is needed.
        /// </summary>
        private void btnPrintReport_Click(object sender, System.EventArgs e) {
            UpdateSummary();
            if (rptCars == 0) {
                MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
            } else {
                bSpreadsheetFormat = (cboReportFormat.SelectedIndex == 1);
                // Combo index 0 maps to Summary and indices 1 to 3 to the interval codes. The
                // enum's own numbers differ from the combo indices, so the mapping has to stay
                // explicit.
                switch (cboReportType.SelectedIndex) {
                    case 0:  //Summary Report
                        InitPrinting(PrintReportTypeCode.Summary);
                        break;
                    case 1: //Interval Reports
                        InitPrinting(PrintReportTypeCode.Interval15);
                        break;
                    case 2:
                        InitPrinting(PrintReportTypeCode.Interval30);
                        break;
                    case 3:
                        InitPrinting(PrintReportTypeCode.Interval60);
                        break;
                }
            }
        }

        //Printing variables
        public System.Drawing.Printing.PrintDocument PD;
        public System.Windows.Forms.PrintPreviewDialog PPD;
        public System.Drawing.Printing.PrintAction printAction;
        /// <summary>
        /// Set by InitPrinting and read by PrintPage on every page.
        /// </summary>
        private PrintReportTypeCode PrintReportType;
        /// <summary>
        /// None ends the document on its first page without drawing a report.
        /// </summary>
        public enum PrintReportTypeCode {
            None = 0,
            Interval15 = 1,
            Interval30,
            Interval60,
            Summary
        }

        //Line Counter for Print Out
        private int iLineCount;
        private int iPadLength;
        /// <summary>
        /// Index and pSum carry the next speed row and its running cumulative fraction from one
        /// page to the next in the spreadsheet layout. printDocument_BeginPrint resets them, and
        /// iLineCount, at the start of each print run.
        /// </summary>
        private int Index;
        private double pSum;
        private string strHeaderLine;
        private string strOutputLine;

        /// <summary>
        /// Each call builds a fresh PrintDocument and preview dialog, so handlers from an earlier
        /// report are never attached to the one shown. ShowDialog blocks until the preview closes.
        /// Printing from the preview starts a new run, which raises BeginPrint again and restarts
        /// the paging fields.
        /// </summary>
        private void InitPrinting(PrintReportTypeCode reportType) {
            PrintReportType = reportType;
            PD = new System.Drawing.Printing.PrintDocument();
            PD.PrintPage += (this.PrintPage);
            PD.BeginPrint += (printDocument_BeginPrint);
            PPD = new System.Windows.Forms.PrintPreviewDialog();
            PPD.Document = PD;
            PPD.ShowDialog();
        }

        /// <summary>
        /// Runs before the first page of every run, whether preview or printer. The margins are in
        /// hundredths of an inch, the unit of PageSettings.Margins. The page drawers subtract 75
        /// and 40 from MarginBounds, so their layout depends on these values.
        /// </summary>
        private void printDocument_BeginPrint(System.Object sender, System.Drawing.Printing.PrintEventArgs e) {
            //Begin settings of the print job
            //Margins
            PD.OriginAtMargins = true;
            PD.DefaultPageSettings.Margins.Left = 75;
            PD.DefaultPageSettings.Margins.Top = 50;
            PD.DefaultPageSettings.Margins.Right = 75;
            PD.DefaultPageSettings.Margins.Bottom = 70;
            PD.DefaultPageSettings.Landscape = false;
            printAction = e.PrintAction;                         //To Check If In Print Or Print Preview
            iLineCount = 0;
            pSum = 0;
            Index = rptLowSpeed;
        }

        /// <summary>
        /// Sends each page to the chosen report. Only the preview gets the shift by the printable
        /// area's X and Y.
        /// </summary>
        private void PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
            RectangleF PrintableArea = ev.PageSettings.PrintableArea;

            if (printAction == System.Drawing.Printing.PrintAction.PrintToPreview) ev.Graphics.TranslateTransform(PrintableArea.X, PrintableArea.Y);

            switch (PrintReportType) {
                case PrintReportTypeCode.None:
                    ev.HasMorePages = false;
                    break;
                case PrintReportTypeCode.Interval15:
                    PrintIntervalReport(ev, 15);
                    break;
                case PrintReportTypeCode.Interval30:
                    PrintIntervalReport(ev, 30);
                    break;
                case PrintReportTypeCode.Interval60:
                    PrintIntervalReport(ev, 60);
                    break;
                case PrintReportTypeCode.Summary:
                    PrintSummaryReport(ev);
                    break;
            }
        }

        /// <summary>
        /// Draws the summary page: the file block from PrintSummaryFileBlock, the values in its
        /// empty rows, then the speed table. Values are centred by subtracting half their measured
        /// width from a cell centre. 115, 350 and 583 centre, or nearly centre, the three cells
        /// split at 233 and 467. 87.5, 262.5, 437.5 and 612.5 centre the four 175-wide cells split
        /// at 175, 350 and 525.
        /// </summary>
        private void PrintSummaryReport(System.Drawing.Printing.PrintPageEventArgs ev) {
            Rectangle marginBounds = ev.MarginBounds;
            // borderRectangle is MarginBounds moved 75 left and 40 up; all offsets below are
            // measured from its top-left corner, the same as in PrintSummaryFileBlock.
            Rectangle borderRectangle = new Rectangle(marginBounds.Left - 75, marginBounds.Y - 40, marginBounds.Width, marginBounds.Height);
            SolidBrush black_brush = new SolidBrush(Color.Black);
            Font printFont = new Font("Courier New", 7.75f, FontStyle.Regular, GraphicsUnit.Point); //Font size for data to be printed
            float pFontHeight = printFont.GetHeight(ev.Graphics);                         //Set The Data Point Height
            Font smallFont = new Font("Arial", 9.5f, FontStyle.Regular, GraphicsUnit.Point); //Font size for text report
            string strData;
            float y = 0;
            float x = 0;

            try {
                Printing.PrintReportHeader(ev, Strings.TXT_PROJECTSUMMARY);
                PD.OriginAtMargins = false;                                    //So that 0,0 is in upper left of the printable area.

                PrintSummaryFileBlock(ev);                                          //Create the Project Boxes for File, Location etc.

                //Data section
                y = borderRectangle.Top + 184;
                x = borderRectangle.Left + 115 - ev.Graphics.MeasureString(rptLowSpeed.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(rptLowSpeed.ToString(), smallFont, black_brush, x, y);

                strData = FormatNum(rptAvgSpeed, 2);
                x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
                ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

                x = borderRectangle.Left + 583 - ev.Graphics.MeasureString(rptHighSpeed.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(rptHighSpeed.ToString(), smallFont, black_brush, x, y);

                y = borderRectangle.Top + 234;
                strData = rptPaceFrom.ToString() + " - " + rptPaceTo.ToString();
                x = borderRectangle.Left + 87.5f - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
                ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

                strData = FormatNum(rptPaceUnder * 100, 1);
                x = borderRectangle.Left + 262.5f - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
                ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

                strData = FormatNum(rptPaceIn * 100, 1);
                x = borderRectangle.Left + 437.5f - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
                ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

                strData = FormatNum(rptPaceOver * 100, 1);
                x = borderRectangle.Left + 612.5f - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
                ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

                y = borderRectangle.Top + 284;
                x = borderRectangle.Left + 87.5f - ev.Graphics.MeasureString(p15th.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(p15th.ToString(), smallFont, black_brush, x, y);
                x = borderRectangle.Left + 262.5f - ev.Graphics.MeasureString(p50th.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(p50th.ToString(), smallFont, black_brush, x, y);
                x = borderRectangle.Left + 437.5f - ev.Graphics.MeasureString(p85th.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(p85th.ToString(), smallFont, black_brush, x, y);
                x = borderRectangle.Left + 612.5f - ev.Graphics.MeasureString(p95th.ToString(), smallFont).Width / 2;
                ev.Graphics.DrawString(p95th.ToString(), smallFont, black_brush, x, y);

                // The table's left edge depends on the layout. CSV rows start at the border. Text
                // rows are placed by row count, because more than 50 rows wrap into extra columns
                // 200 units apart. Example: 30 rows start at +260, 80 rows at +150 and 120 rows at
                // +45.
                if (bSpreadsheetFormat) {
                    x = borderRectangle.Left;
                    strHeaderLine = Strings.TXT_SPEED + "," + Strings.TXT_COUNT + "," + Strings.TXT_PERCENT + "," + Strings.TXT_CUMPERCENT;
                } else {
                    strHeaderLine = Strings.TXT_SPEED + "  " + Strings.TXT_COUNT + "  " + Strings.TXT_PERCENT + "  " + Strings.TXT_CUMPERCENT;
                    if (rptHighSpeed - rptLowSpeed + 1 <= 50) {
                        x = borderRectangle.Left + 260;
                    } else if (rptHighSpeed - rptLowSpeed + 1 <= 100) {
                        x = borderRectangle.Left + 150;
                    }
                    if (rptHighSpeed - rptLowSpeed + 1 > 100) {
                        x = borderRectangle.Left + 45;
                    }
                }
                y = borderRectangle.Top + 312.5f;
                ev.Graphics.DrawString(strHeaderLine, printFont, black_brush, x, y);
                //Data Section

                y = borderRectangle.Top + 312.5f;
                if (bSpreadsheetFormat) {
                    // The spreadsheet layout pages 50 rows at a time. Index and pSum live in
                    // fields so the next PrintPage call continues where this one stopped, and
                    // HasMorePages asks for that call. Each new page redraws the page header and
                    // file block before its rows.
                    while (Index <= rptHighSpeed & iLineCount < 50) {
                        y += pFontHeight;
                        pSum += System.Convert.ToDouble(reportBins[Index]) / rptCars;
                        strOutputLine = Index.ToString() + "," + reportBins[Index] + "," + FormatNum((double)reportBins[Index] / (double)rptCars * 100, 1) + "," + FormatNum(pSum * 100, 1);
                        ev.Graphics.DrawString(strOutputLine, printFont, black_brush, x, y);           //Prints Record
                        iLineCount = iLineCount + 1;
                        Index = Index + 1;
                    }
                    // iLineCount is reset for the next page. When the rows end before the
                    // fiftieth, HasMorePages stays false and the document ends.
                    if (Index <= rptHighSpeed && iLineCount == 50) {
                        ev.HasMorePages = true;
                        iLineCount = 0;
                        return;
                    }
                } else {
                    // The text layout prints every row on this one page and does not set
                    // HasMorePages. After 50, 100 and 150 rows it starts a new column 200 units to
                    // the right with its own header. pSum was reset by BeginPrint, so the
                    // cumulative column starts from 0.
                    for (Index = rptLowSpeed; Index <= rptHighSpeed; Index++) {
                        y += pFontHeight;
                        pSum += System.Convert.ToDouble(reportBins[Index]) / rptCars;
                        // The column stops follow WriteSummaryReport's, except that the count
                        // column adds 2 rather than 3, and each value gets a trailing blank before
                        // padding.
                        iPadLength = Strings.TXT_SPEED.Length + 3;
                        strOutputLine = " " + PadStringLeft(Index.ToString() + " ", 4);
                        strOutputLine = PadStringRight(strOutputLine, iPadLength);
                        iPadLength = iPadLength + (Strings.TXT_COUNT.Length + 2);
                        strOutputLine = strOutputLine + PadStringLeft(reportBins[Index].ToString() + " ", 4);
                        strOutputLine = PadStringRight(strOutputLine, iPadLength);
                        iPadLength = iPadLength + Strings.TXT_PERCENT.Length;
                        strOutputLine = strOutputLine + PadStringLeft(FormatNum((double)reportBins[Index] / (double)rptCars * 100, 1) + " ", 5);
                        strOutputLine = PadStringRight(strOutputLine, iPadLength);
                        strOutputLine = strOutputLine + PadStringLeft(FormatNum(pSum * 100, 1), 5);
                        ev.Graphics.DrawString(strOutputLine, printFont, black_brush, x, y);           //Prints Record
                        iLineCount += 1;

                        if (iLineCount == 50 | iLineCount == 100 | iLineCount == 150) {
                            x += 200;
                            y = borderRectangle.Top + 312.5f;
                            ev.Graphics.DrawString(strHeaderLine, printFont, black_brush, x, y);       //Prints Column Header
                        }
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show("PrintProjectSummary:" + "\r\n" + ex.Message, Strings.APP_TITLE);
            }
        }

        /// <summary>
        /// Draws the ruled box of the summary page, fills its headings and the file and filter
        /// values, and leaves three value rows for PrintSummaryReport. The box runs from 53 to 304
        /// below borderRectangle's top. It has five 25-unit grey bands at 54, 104, 154, 204 and
        /// 254, each followed by a 25-unit white row, with a horizontal rule every 25 units.
        /// </summary>
        private void PrintSummaryFileBlock(System.Drawing.Printing.PrintPageEventArgs ev) {
            Rectangle marginBounds = ev.MarginBounds;
            Rectangle borderRectangle = new Rectangle(marginBounds.Left - 75, marginBounds.Y - 40, marginBounds.Width, marginBounds.Height);
            Pen black_pen = new Pen(Color.Black);
            SolidBrush lightGray_brush = new SolidBrush(Color.LightGray);
            SolidBrush black_brush = new SolidBrush(Color.Black);
            Font boldFont = new Font("Arial", 9.5f, FontStyle.Bold, GraphicsUnit.Point);
            Font boldFont2 = new Font("Arial", 8.75f, FontStyle.Bold, GraphicsUnit.Point);
            Font textFont = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point);
            string strData;
            float y = 0;
            float x = 0;

            black_pen.Width = 2;
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 54, borderRectangle.Width - 3, 25);
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 104, borderRectangle.Width - 3, 25);
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 154, borderRectangle.Width - 3, 25);
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 204, borderRectangle.Width - 3, 25);
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 254, borderRectangle.Width - 3, 25);

            ev.Graphics.DrawRectangle(black_pen, borderRectangle.Left, borderRectangle.Top + 53, borderRectangle.Width - 1, 251);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 79, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 79);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 104, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 104);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 129, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 129);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 154, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 154);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 179, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 179);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 204, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 204);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 229, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 229);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 254, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 254);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 279, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 279);
            // The vertical dividers differ for each pair of rows: six cells for the file details,
            // four for vehicles and filters, three for lowest, average and highest speed, and four
            // for the pace and percentile rows.
            float StartY = borderRectangle.Top + 54;
            float EndY = borderRectangle.Top + 104;
            x = borderRectangle.Left + 150;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 300;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 400;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 500;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 580;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            StartY = borderRectangle.Top + 104;
            EndY = borderRectangle.Top + 154;
            x = borderRectangle.Left + 75;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 225;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 400;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            StartY = borderRectangle.Top + 154;
            EndY = borderRectangle.Top + 204;
            x = borderRectangle.Left + 233;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 467;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            StartY = borderRectangle.Top + 204;
            EndY = borderRectangle.Top + 304;
            x = borderRectangle.Left + 175;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 350;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 525;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            // Headings are centred on 75, 225, 350, 450, 540 and 640, roughly the middles of the
            // six cells split at 150, 300, 400, 500 and 580.
            y = borderRectangle.Top + 58;
            x = borderRectangle.Left + 75 - ev.Graphics.MeasureString(Strings.TXT_FILE, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_FILE, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 225 - ev.Graphics.MeasureString(Strings.TXT_LOCATION, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_LOCATION, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(Strings.TXT_SPEEDLIMIT, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_SPEEDLIMIT, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 450 - ev.Graphics.MeasureString(Strings.TXT_WEATHER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_WEATHER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 540 - ev.Graphics.MeasureString(Strings.TXT_OPERATOR, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_OPERATOR, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 640 - ev.Graphics.MeasureString(Strings.TXT_DATE, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_DATE, boldFont, black_brush, x, y);

            y = borderRectangle.Top + 84;
            x = borderRectangle.Left + 75 - ev.Graphics.MeasureString(frmMain.cFile.CleanFileName, textFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.CleanFileName, textFont, black_brush, x, y);
            x = borderRectangle.Left + 225 - ev.Graphics.MeasureString(frmMain.cFile.strLocation, textFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strLocation, textFont, black_brush, x, y);
            x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(frmMain.cFile.SpeedLimit.ToString(), textFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.SpeedLimit.ToString(), textFont, black_brush, x, y);
            x = borderRectangle.Left + 450 - ev.Graphics.MeasureString(frmMain.cFile.strWeather, textFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strWeather, textFont, black_brush, x, y);
            x = borderRectangle.Left + 540 - ev.Graphics.MeasureString(frmMain.cFile.strOperator, textFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strOperator, textFont, black_brush, x, y);
            strData = frmMain.cFile.StartTime.ToString("g");
            x = borderRectangle.Left + 640 - ev.Graphics.MeasureString(strData, textFont).Width / 2;
            ev.Graphics.DrawString(strData, textFont, black_brush, x, y);

            y = borderRectangle.Top + 108;
            x = borderRectangle.Left + 38 - ev.Graphics.MeasureString(Strings.TXT_VEHICLES, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_VEHICLES, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 150 - ev.Graphics.MeasureString(Strings.TXT_DIRECTIONFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_DIRECTIONFILTER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 310 - ev.Graphics.MeasureString(Strings.CAP_SPEEDFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.CAP_SPEEDFILTER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 550 - ev.Graphics.MeasureString(Strings.CAP_DATEANDTIMEFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.CAP_DATEANDTIMEFILTER, boldFont, black_brush, x, y);

            y = borderRectangle.Top + 133;
            x = borderRectangle.Left + 38 - ev.Graphics.MeasureString(rptCars.ToString(), textFont).Width / 2;
            ev.Graphics.DrawString(rptCars.ToString(), textFont, black_brush, x, y);
            // A filter cell shows Strings.TXT_NONE when its filter is off. When the speed filter
            // is on, its cell shows rptLowSpeed to rptHighSpeed, the lowest and highest matched
            // speeds.
            strData = frmMain.DirectionText();
            x = borderRectangle.Left + 150 - ev.Graphics.MeasureString(strData, boldFont).Width / 2;
            ev.Graphics.DrawString(strData, textFont, black_brush, x, y);
            if (chkSpeedFilter.Checked) strData = rptLowSpeed.ToString() + Strings.TXT_TO + rptHighSpeed.ToString() + " " + strUnits(); else strData = Strings.TXT_NONE;
            x = borderRectangle.Left + 310 - ev.Graphics.MeasureString(strData, boldFont).Width / 2;
            ev.Graphics.DrawString(strData, textFont, black_brush, x, y);
            if (chkDateTimeFilter.Checked) strData = reportStartTime.ToString("g") + Strings.TXT_TO + reportEndTime.ToString("g"); else strData = Strings.TXT_NONE;
            x = borderRectangle.Left + 550 - ev.Graphics.MeasureString(strData, textFont).Width / 2;
            ev.Graphics.DrawString(strData, textFont, black_brush, x, y);

            y = borderRectangle.Top + 158;
            x = borderRectangle.Left + 117 - ev.Graphics.MeasureString(Strings.TXT_LOWESTRECORDEDSPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_LOWESTRECORDEDSPEED, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(Strings.TXT_AVERAGESPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_AVERAGESPEED, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 583 - ev.Graphics.MeasureString(Strings.TXT_HIGHESTRECORDEDSPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_HIGHESTRECORDEDSPEED, boldFont2, black_brush, x, y);

            y = borderRectangle.Top + 210;
            // The pace heading states the ten-speed width of UpdateSummary's range from pace-5 to
            // pace+4.
            strData = "10 " + strUnits() + " " + Strings.TXT_PACESPEED;
            x = borderRectangle.Left + 87.5f - ev.Graphics.MeasureString(strData, boldFont2).Width / 2;
            ev.Graphics.DrawString(strData, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 262.5f - ev.Graphics.MeasureString(Strings.TXT_PERCENTUNDERPACESPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_PERCENTUNDERPACESPEED, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 437.5f - ev.Graphics.MeasureString(Strings.TXT_PERCENTINPACESPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_PERCENTINPACESPEED, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 612.5f - ev.Graphics.MeasureString(Strings.TXT_PERCENTOVERPACESPEED, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_PERCENTOVERPACESPEED, boldFont2, black_brush, x, y);

            y = borderRectangle.Top + 260;
            x = borderRectangle.Left + 87.5f - ev.Graphics.MeasureString(Strings.TXT_15THPERCENTILE, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_15THPERCENTILE, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 262.5f - ev.Graphics.MeasureString(Strings.TXT_50THPERCENTILE, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_50THPERCENTILE, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 437.5f - ev.Graphics.MeasureString(Strings.TXT_85THPERCENTILE, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_85THPERCENTILE, boldFont2, black_brush, x, y);
            x = borderRectangle.Left + 612.5f - ev.Graphics.MeasureString(Strings.TXT_95THPERCENTILE, boldFont2).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_95THPERCENTILE, boldFont2, black_brush, x, y);
        }

        /// <summary>
        /// Rebuilds the speed groups and all report lines on every page call, so repeated preview
        /// or print runs never add to old totals. It then draws every line on this one page,
        /// starting 185 below the border top, just under the interval file block, which ends at
        /// 154. HasMorePages is not set here, so the document has this single page.
        /// </summary>
        private void PrintIntervalReport(System.Drawing.Printing.PrintPageEventArgs ev, int minutes) {
            SolidBrush black_brush = new SolidBrush(Color.Black);
            Font pFont = new Font("Courier New", 7.3f, FontStyle.Regular, GraphicsUnit.Point);
            // This equals the borderRectangle.Left used by the file block, so the lines start at
            // the box's left edge.
            float x = ev.MarginBounds.Left - 75;
            float y = 0;

            int iBin = BuildIntervalBins();
            List<string> rptLines = BuildIntervalReportLines(iBin, minutes);

            Printing.PrintReportHeader(ev, Strings.TXT_INTERVALREPORT);
            PrintIntervalFileBlock(ev);

            y = ev.MarginBounds.Top + 145;
            for (int iLine = 0; iLine < rptLines.Count; iLine++) {
                ev.Graphics.DrawString(rptLines[iLine], pFont, black_brush, x, y);
                y += pFont.GetHeight();
            }
        }

        /// <summary>
        /// Uses the same layout as the first two band pairs of PrintSummaryFileBlock: a box from 53
        /// to 154 holding the file details and the vehicle and filter cells, drawn with slightly
        /// larger fonts.
        /// </summary>
        private void PrintIntervalFileBlock(System.Drawing.Printing.PrintPageEventArgs ev) {
            Rectangle marginBounds = ev.MarginBounds;
            Rectangle borderRectangle = new Rectangle(marginBounds.Left - 75, marginBounds.Y - 40, marginBounds.Width, marginBounds.Height);
            Pen black_pen = new Pen(Color.Black);
            SolidBrush lightGray_brush = new SolidBrush(Color.LightGray);
            SolidBrush black_brush = new SolidBrush(Color.Black);
            Font boldFont = new Font("Arial", 10.0f, FontStyle.Bold, GraphicsUnit.Point);
            Font smallFont = new Font("Arial", 9.5f, FontStyle.Regular, GraphicsUnit.Point);
            string strData;
            float y = 0;
            float x = 0;

            black_pen.Width = 2;
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 54, borderRectangle.Width - 3, 25);
            ev.Graphics.FillRectangle(lightGray_brush, borderRectangle.Left + 1, borderRectangle.Top + 104, borderRectangle.Width - 3, 25);
            ev.Graphics.DrawRectangle(black_pen, borderRectangle.Left, borderRectangle.Top + 53, borderRectangle.Width - 1, 101);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 79, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 79);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 104, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 104);
            ev.Graphics.DrawLine(black_pen, borderRectangle.Left, borderRectangle.Top + 129, borderRectangle.Left + borderRectangle.Width - 1, borderRectangle.Top + 129);
            float StartY = borderRectangle.Top + 54;
            float EndY = borderRectangle.Top + 104;
            x = borderRectangle.Left + 150;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 300;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 400;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 500;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 580;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            StartY = borderRectangle.Top + 104;
            EndY = borderRectangle.Top + 154;
            x = borderRectangle.Left + 75;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 225;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);
            x = borderRectangle.Left + 400;
            ev.Graphics.DrawLine(black_pen, x, StartY, x, EndY);

            y = borderRectangle.Top + 58;
            x = borderRectangle.Left + 75 - ev.Graphics.MeasureString(Strings.TXT_FILE, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_FILE, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 225 - ev.Graphics.MeasureString(Strings.TXT_LOCATION, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_LOCATION, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(Strings.TXT_SPEEDLIMIT, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_SPEEDLIMIT, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 450 - ev.Graphics.MeasureString(Strings.TXT_WEATHER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_WEATHER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 540 - ev.Graphics.MeasureString(Strings.TXT_OPERATOR, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_OPERATOR, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 640 - ev.Graphics.MeasureString(Strings.TXT_DATE, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_DATE, boldFont, black_brush, x, y);

            y = borderRectangle.Top + 84;
            x = borderRectangle.Left + 75 - ev.Graphics.MeasureString(frmMain.cFile.CleanFileName, smallFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.CleanFileName, smallFont, black_brush, x, y);
            x = borderRectangle.Left + 225 - ev.Graphics.MeasureString(frmMain.cFile.strLocation, smallFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strLocation, smallFont, black_brush, x, y);
            x = borderRectangle.Left + 350 - ev.Graphics.MeasureString(frmMain.cFile.SpeedLimit.ToString(), smallFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.SpeedLimit.ToString(), smallFont, black_brush, x, y);
            x = borderRectangle.Left + 450 - ev.Graphics.MeasureString(frmMain.cFile.strWeather, smallFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strWeather, smallFont, black_brush, x, y);
            x = borderRectangle.Left + 540 - ev.Graphics.MeasureString(frmMain.cFile.strOperator, smallFont).Width / 2;
            ev.Graphics.DrawString(frmMain.cFile.strOperator, smallFont, black_brush, x, y);
            strData = frmMain.cFile.StartTime.ToString("g");
            x = borderRectangle.Left + 640 - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
            ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);

            y = borderRectangle.Top + 108;
            x = borderRectangle.Left + 38 - ev.Graphics.MeasureString(Strings.TXT_VEHICLES, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_VEHICLES, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 150 - ev.Graphics.MeasureString(Strings.TXT_DIRECTIONFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.TXT_DIRECTIONFILTER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 310 - ev.Graphics.MeasureString(Strings.CAP_SPEEDFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.CAP_SPEEDFILTER, boldFont, black_brush, x, y);
            x = borderRectangle.Left + 550 - ev.Graphics.MeasureString(Strings.CAP_DATEANDTIMEFILTER, boldFont).Width / 2;
            ev.Graphics.DrawString(Strings.CAP_DATEANDTIMEFILTER, boldFont, black_brush, x, y);

            y = borderRectangle.Top + 133;
            x = borderRectangle.Left + 38 - ev.Graphics.MeasureString(rptCars.ToString(), smallFont).Width / 2;
            ev.Graphics.DrawString(rptCars.ToString(), smallFont, black_brush, x, y);
            strData = frmMain.DirectionText();
            x = borderRectangle.Left + 150 - ev.Graphics.MeasureString(strData, boldFont).Width / 2;
            ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);
            if (chkSpeedFilter.Checked) strData = rptLowSpeed.ToString() + Strings.TXT_TO + rptHighSpeed.ToString() + " " + strUnits(); else strData = Strings.TXT_NONE;
            x = borderRectangle.Left + 310 - ev.Graphics.MeasureString(strData, boldFont).Width / 2;
            ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);
            if (chkDateTimeFilter.Checked) strData = reportStartTime.ToString("g") + Strings.TXT_TO + reportEndTime.ToString("g"); else strData = Strings.TXT_NONE;
            x = borderRectangle.Left + 550 - ev.Graphics.MeasureString(strData, smallFont).Width / 2;
            ev.Graphics.DrawString(strData, smallFont, black_brush, x, y);
        }

        /// <summary>
        /// Produces the same rows as WriteIntervalReport (header, one row per window, totals and
        /// percentages) as a list for printing, with a first column at least 27 characters wide
        /// instead of 29. It relies on BuildIntervalBins having just run, because the header reads
        /// the bin ranges and IntervalLine adds into IntervalTotals.
        /// </summary>
        private List<string> BuildIntervalReportLines(int iBin, int interval) {
            Record rptCar;
            string ThisLine = "";
            DateTime ThisDate = System.DateTime.Now;
            bool bInDirection;
            int iTotalSum;
            double dTotalSum = 0;
            int ThisSpeed;
            List<string> rptLines = new List<string>();
            int MinLen;
            string strX;

            strX = interval + " " + Strings.TXT_MINUTEINTERVALS;
            MinLen = Math.Max(strX.Length, 27);
            if (!bSpreadsheetFormat) {
                strX = PadStringRight(strX, MinLen);
            } else {
                strX = strX + ",";
            }
            for (int i = 1; i <= 13; i++) {
                if (!bSpreadsheetFormat) {
                    if (IntervalBinsStart[i] < 10) strX = strX + " "; //Add Blank
                    strX = strX + System.Convert.ToString(IntervalBinsStart[i]) + "-" + System.Convert.ToString(IntervalBinsEnd[i]);
                    strX = PadStringRight(strX, MinLen + (i * 6));
                } else {
                    strX = strX + System.Convert.ToString(IntervalBinsStart[i]) + "-" + System.Convert.ToString(IntervalBinsEnd[i]) + ",";
                }
            }
            strX = strX + " " + Strings.TXT_TOTAL;
            rptLines.Add(strX);

            BinStartDate = BinStart(reportStartTime, interval);
            BinEndDate = BinEnd(reportStartTime, interval);
            for (int i = 0; i < frmMain.cFile.Records.Count(); i++) {
                rptCar = frmMain.cFile.Records[i];
                bInDirection = true;
                ThisDate = rptCar.DateRecorded;
                ThisSpeed = rptCar.Speed;
                if (ThisDate > BinEndDate) { //new phrase
                    while (ThisDate > BinEndDate) {
                        ThisLine = IntervalLine(interval, MinLen, ThisDate);
                        rptLines.Add(ThisLine);
                    }
                }
                if (frmMain.iSelectedDirectionIdx == FILTER_APPROACHING && rptCar.Speed < 0) bInDirection = false;
                if (frmMain.iSelectedDirectionIdx == FILTER_DEPARTING && rptCar.Speed > 0) bInDirection = false;
                ThisSpeed = Math.Abs(ThisSpeed);
                if (ThisDate >= reportStartTime && ThisDate <= reportEndTime && ThisSpeed >= reportLowSpeed && ThisSpeed <= reportHighSpeed && bInDirection) {
                    iBin = IntervalIndicies[ThisSpeed]; //integer for speed
                    IntervalBins[iBin] = IntervalBins[iBin] + 1;
                }
                Application.DoEvents();
            }
            ThisLine = IntervalLine(interval, MinLen, ThisDate);
            rptLines.Add(ThisLine);

            strX = AddDelimiter(Strings.TXT_TOTALS, MinLen);
            iTotalSum = 0;
            for (iBin = 1; iBin <= 13; iBin++) {
                if (!bSpreadsheetFormat) strX = strX + PadStringLeft(IntervalTotals[iBin].ToString(), 4); else strX = strX + IntervalTotals[iBin].ToString();
                strX = AddDelimiter(strX, MinLen + (iBin * 6));
                iTotalSum = iTotalSum + IntervalTotals[iBin];
            }
            if (!bSpreadsheetFormat) strX = strX + PadStringLeft(iTotalSum.ToString(), 6); else strX = strX + iTotalSum.ToString();
            rptLines.Add(strX);

            strX = AddDelimiter("Percentage:", MinLen);
            dTotalSum = 0;
            for (iBin = 1; iBin <= 13; iBin++) {
                if (iTotalSum > 0) dTotalSum = 100 * (System.Convert.ToDouble(IntervalTotals[iBin]) / System.Convert.ToDouble(iTotalSum));
                if (!bSpreadsheetFormat && dTotalSum < 10) strX = strX + " ";
                strX = strX + FormatNum(dTotalSum, 1);
                strX = AddDelimiter(strX, MinLen + (iBin * 6));
            }
            rptLines.Add(strX.TrimEnd(','));
            return rptLines;
        }

        /// <summary>
        /// Hands control to frmMain's Collect control.
        /// </summary>
        private void btnAddData_Click(object sender, System.EventArgs e) {
            frmMain.ActivateControl(frmMain.Collect);
        }

        //Report filter and result variables
        private DateTime reportStartTime;
        private DateTime reportEndTime;
        private int reportLowSpeed;
        private int reportHighSpeed;
        /// <summary>
        /// Indexed by absolute speed, with 200 slots. It is rebuilt by every UpdateSummary and read
        /// by the save and print code, which is why those always rerun UpdateSummary first.
        /// </summary>
        private int[] reportBins;
        private int rptPace;
        private int rptPaceFrom;
        private int rptPaceTo;
        /// <summary>
        /// These are fractions of rptCars between 0 and 1, not percentages; every writer multiplies
        /// them by 100.
        /// </summary>
        private double rptPaceUnder;
        private double rptPaceIn;
        private double rptPaceOver;
        /// <summary>
        /// Name plus extension, set by btnSaveReport_Click before either writer runs; both writers
        /// prefix it with SSREPORTDIR.
        /// </summary>
        private string strReportFileName;

        //Interval Report Arrays
        private DateTime BinStartDate;
        /// <summary>
        /// Together with BinStartDate this is the open window. BinStart and BinEnd set it, and each
        /// IntervalLine call advances it by one interval.
        /// </summary>
        private DateTime BinEndDate;
        /// <summary>
        /// Counts for the open window per column; only indices 1 to 13 are printed. IntervalLine
        /// moves them into IntervalTotals and clears them.
        /// </summary>
        private int[] IntervalBins;
        private int[] IntervalTotals;
        private int[] IntervalBinsStart;
        private int[] IntervalBinsEnd;
        /// <summary>
        /// Maps an absolute speed to its report column; it has 200 entries, like reportBins.
        /// </summary>
        private int[] IntervalIndicies;

        //Bin Count Variables
        private double rptAvgSpeed = 0;
        /// <summary>
        /// Number of records that passed all filters in the last UpdateSummary; a value of 0 stops
        /// both saving and printing.
        /// </summary>
        private int rptCars = 0;
        private int rptLowSpeed = 0;
        private int rptHighSpeed = 0;

        /// <summary>
        /// Each percentile is the speed at which the cumulative share first exceeds 15, 50, 85 or
        /// 95 percent; all four are 0 when no vehicle matched.
        /// </summary>
        private int p15th = 0;
        private int p50th = 0;
        private int p85th = 0;
        private int p95th = 0;

        /// <summary>
        /// Copied from cboReportFormat when saving or printing; the interval helpers read this
        /// field, not the combo box.
        /// </summary>
        private bool bSpreadsheetFormat = false;

        /// <summary>
        /// These equal cboDirection's item indices 1 and 2 as filled in InitControl; index 0, all
        /// vehicles, needs no test.
        /// </summary>
        private int FILTER_APPROACHING = 1;
        private int FILTER_DEPARTING = 2;

        private List<string> file_suffixes = new List<string>();

        private fcBlueButton btnClose;
        private System.Windows.Forms.GroupBox grpDateTimeFilter;
        private System.Windows.Forms.CheckBox chkDateTimeFilter;
        private System.Windows.Forms.GroupBox grpSpeedFilter;
        private System.Windows.Forms.CheckBox chkSpeedFilter;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private fcVTextBox txtHigh;
        private System.Windows.Forms.Label lblHigh;
        private fcVTextBox txtLow;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.Label lblHighestSpeed;
        private System.Windows.Forms.Label lblLowestSpeed;
        private System.Windows.Forms.Label lblSpeedLimit;
        private System.Windows.Forms.Label lblVehicles;
        private System.Windows.Forms.Label lblPaceSpeed;
        private System.Windows.Forms.Label lblAvgSpeed;
        private System.Windows.Forms.GroupBox grpPercentiles;
        private System.Windows.Forms.Label lbl95th;
        private System.Windows.Forms.Label lbl85th;
        private System.Windows.Forms.Label lbl50th;
        private System.Windows.Forms.Label lbl15th;
        private System.Windows.Forms.GroupBox grpReports;
        private fcBlueButton btnSaveReport;
        private System.Windows.Forms.ComboBox cboReportType;
        private System.Windows.Forms.Label lblReportTypeCaption;
        private fcVTextBox txtReportFileName;
        private System.Windows.Forms.Label lblReportFileCaption;
        private System.Windows.Forms.ComboBox cboReportFormat;
        private System.Windows.Forms.Label lblReportFormatCaption;
        private fcBlueButton btnPrintReport;
        private fcBlueButton btnAddData;
        private System.Windows.Forms.Label lblDirectionFilter;
        private System.Windows.Forms.ComboBox cboDirection;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when called with disposing set, then lets
        /// the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides sizes and positions, it wires the event handlers, including
        /// TextChanged of txtLow and txtHigh to chkSpeedFilter_CheckedChanged. It also starts the
        /// date, time and speed inputs disabled until their filter boxes are ticked.
        /// </summary>
        private void InitializeComponent() {
            btnClose = new fcBlueButton();
            grpDateTimeFilter = new System.Windows.Forms.GroupBox();
            dtpEndTime = new System.Windows.Forms.DateTimePicker();
            dtpStartTime = new System.Windows.Forms.DateTimePicker();
            dtpEndDate = new System.Windows.Forms.DateTimePicker();
            lblTo = new System.Windows.Forms.Label();
            dtpStartDate = new System.Windows.Forms.DateTimePicker();
            lblStart = new System.Windows.Forms.Label();
            chkDateTimeFilter = new System.Windows.Forms.CheckBox();
            grpSpeedFilter = new System.Windows.Forms.GroupBox();
            txtHigh = new fcVTextBox();
            lblHigh = new System.Windows.Forms.Label();
            txtLow = new fcVTextBox();
            lblLow = new System.Windows.Forms.Label();
            chkSpeedFilter = new System.Windows.Forms.CheckBox();
            grpSummary = new System.Windows.Forms.GroupBox();
            lblPaceSpeed = new System.Windows.Forms.Label();
            lblAvgSpeed = new System.Windows.Forms.Label();
            lblHighestSpeed = new System.Windows.Forms.Label();
            lblLowestSpeed = new System.Windows.Forms.Label();
            lblSpeedLimit = new System.Windows.Forms.Label();
            lblVehicles = new System.Windows.Forms.Label();
            grpPercentiles = new System.Windows.Forms.GroupBox();
            lbl95th = new System.Windows.Forms.Label();
            lbl85th = new System.Windows.Forms.Label();
            lbl50th = new System.Windows.Forms.Label();
            lbl15th = new System.Windows.Forms.Label();
            grpReports = new System.Windows.Forms.GroupBox();
            btnPrintReport = new fcBlueButton();
            cboReportFormat = new System.Windows.Forms.ComboBox();
            lblReportFormatCaption = new System.Windows.Forms.Label();
            btnSaveReport = new fcBlueButton();
            cboReportType = new System.Windows.Forms.ComboBox();
            lblReportTypeCaption = new System.Windows.Forms.Label();
            txtReportFileName = new fcVTextBox();
            lblReportFileCaption = new System.Windows.Forms.Label();
            btnAddData = new fcBlueButton();
            cboDirection = new System.Windows.Forms.ComboBox();
            lblDirectionFilter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(SC)).BeginInit();
            SC.Panel1.SuspendLayout();
            SC.Panel2.SuspendLayout();
            SC.SuspendLayout();
            grpDateTimeFilter.SuspendLayout();
            grpSpeedFilter.SuspendLayout();
            grpSummary.SuspendLayout();
            grpPercentiles.SuspendLayout();
            grpReports.SuspendLayout();
            this.SuspendLayout();
            //
            // SC.Panel2
            //
            SC.Panel2.Controls.Add(lblDirectionFilter);
            SC.Panel2.Controls.Add(cboDirection);
            SC.Panel2.Controls.Add(btnAddData);
            SC.Panel2.Controls.Add(grpReports);
            SC.Panel2.Controls.Add(grpPercentiles);
            SC.Panel2.Controls.Add(grpSummary);
            SC.Panel2.Controls.Add(grpSpeedFilter);
            SC.Panel2.Controls.Add(grpDateTimeFilter);
            SC.Panel2.Controls.Add(btnClose);
            //
            // btnClose
            //
            btnClose.BackColor = System.Drawing.Color.FromArgb(0, 96, 128);
            btnClose.Location = new System.Drawing.Point(578, 514);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(100, 28);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            //
            // grpDateTimeFilter
            //
            grpDateTimeFilter.Controls.Add(dtpEndTime);
            grpDateTimeFilter.Controls.Add(dtpStartTime);
            grpDateTimeFilter.Controls.Add(dtpEndDate);
            grpDateTimeFilter.Controls.Add(lblTo);
            grpDateTimeFilter.Controls.Add(dtpStartDate);
            grpDateTimeFilter.Controls.Add(lblStart);
            grpDateTimeFilter.Controls.Add(chkDateTimeFilter);
            grpDateTimeFilter.Location = new System.Drawing.Point(167, 26);
            grpDateTimeFilter.Name = "grpDateTimeFilter";
            grpDateTimeFilter.Size = new System.Drawing.Size(315, 98);
            grpDateTimeFilter.TabIndex = 3;
            grpDateTimeFilter.TabStop = false;
            //
            // dtpEndTime
            //
            dtpEndTime.Enabled = false;
            dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpEndTime.Location = new System.Drawing.Point(193, 60);
            dtpEndTime.Name = "dtpEndTime";
            dtpEndTime.Size = new System.Drawing.Size(113, 26);
            dtpEndTime.TabIndex = 6;
            //
            // dtpStartTime
            //
            dtpStartTime.Enabled = false;
            dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpStartTime.Location = new System.Drawing.Point(193, 28);
            dtpStartTime.Name = "dtpStartTime";
            dtpStartTime.Size = new System.Drawing.Size(113, 26);
            dtpStartTime.TabIndex = 5;
            //
            // dtpEndDate
            //
            dtpEndDate.Enabled = false;
            dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpEndDate.Location = new System.Drawing.Point(75, 60);
            dtpEndDate.Name = "dtpEndDate";
            dtpEndDate.Size = new System.Drawing.Size(103, 26);
            dtpEndDate.TabIndex = 4;
            //
            // lblTo
            //
            lblTo.Location = new System.Drawing.Point(7, 61);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(68, 22);
            lblTo.TabIndex = 3;
            lblTo.Text = "to:";
            lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // dtpStartDate
            //
            dtpStartDate.Enabled = false;
            dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpStartDate.Location = new System.Drawing.Point(75, 28);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new System.Drawing.Size(103, 26);
            dtpStartDate.TabIndex = 2;
            //
            // lblStart
            //
            lblStart.Location = new System.Drawing.Point(7, 29);
            lblStart.Name = "lblStart";
            lblStart.Size = new System.Drawing.Size(68, 22);
            lblStart.TabIndex = 1;
            lblStart.Text = "Start:";
            lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDateTimeFilter
            //
            chkDateTimeFilter.AutoSize = true;
            chkDateTimeFilter.Location = new System.Drawing.Point(6, 0);
            chkDateTimeFilter.Name = "chkDateTimeFilter";
            chkDateTimeFilter.Size = new System.Drawing.Size(160, 22);
            chkDateTimeFilter.TabIndex = 0;
            chkDateTimeFilter.Text = "Date and Time Filter";
            chkDateTimeFilter.UseVisualStyleBackColor = true;
            chkDateTimeFilter.CheckedChanged += new System.EventHandler(chkDateTimeFilter_CheckedChanged);
            //
            // grpSpeedFilter
            //
            grpSpeedFilter.Controls.Add(txtHigh);
            grpSpeedFilter.Controls.Add(lblHigh);
            grpSpeedFilter.Controls.Add(txtLow);
            grpSpeedFilter.Controls.Add(lblLow);
            grpSpeedFilter.Controls.Add(chkSpeedFilter);
            grpSpeedFilter.Location = new System.Drawing.Point(508, 26);
            grpSpeedFilter.Name = "grpSpeedFilter";
            grpSpeedFilter.Size = new System.Drawing.Size(181, 98);
            grpSpeedFilter.TabIndex = 4;
            grpSpeedFilter.TabStop = false;
            //
            // txtHigh
            //
            txtHigh.BackColor = System.Drawing.Color.White;
            txtHigh.Enabled = false;
            txtHigh.Location = new System.Drawing.Point(83, 60);
            txtHigh.Name = "txtHigh";
            txtHigh.Size = new System.Drawing.Size(61, 26);
            txtHigh.TabIndex = 5;
            txtHigh.Text = "0";
            txtHigh.ValidationType = fcVTextBox.Vtype.Speed;
            txtHigh.ValueAsDouble = 0d;
            txtHigh.ValueAsSpeed = 0;
            txtHigh.TextChanged += new System.EventHandler(chkSpeedFilter_CheckedChanged);
            //
            // lblHigh
            //
            lblHigh.Location = new System.Drawing.Point(16, 61);
            lblHigh.Name = "lblHigh";
            lblHigh.Size = new System.Drawing.Size(66, 22);
            lblHigh.TabIndex = 4;
            lblHigh.Text = "High:";
            lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtLow
            //
            txtLow.BackColor = System.Drawing.Color.White;
            txtLow.Enabled = false;
            txtLow.Location = new System.Drawing.Point(83, 28);
            txtLow.Name = "txtLow";
            txtLow.Size = new System.Drawing.Size(61, 26);
            txtLow.TabIndex = 3;
            txtLow.Text = "0";
            txtLow.ValidationType = fcVTextBox.Vtype.Speed;
            txtLow.ValueAsDouble = 0d;
            txtLow.ValueAsSpeed = 0;
            txtLow.TextChanged += new System.EventHandler(chkSpeedFilter_CheckedChanged);
            //
            // lblLow
            //
            lblLow.Location = new System.Drawing.Point(16, 29);
            lblLow.Name = "lblLow";
            lblLow.Size = new System.Drawing.Size(66, 22);
            lblLow.TabIndex = 2;
            lblLow.Text = "Low:";
            lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkSpeedFilter
            //
            chkSpeedFilter.AutoSize = true;
            chkSpeedFilter.Location = new System.Drawing.Point(6, 0);
            chkSpeedFilter.Name = "chkSpeedFilter";
            chkSpeedFilter.Size = new System.Drawing.Size(102, 22);
            chkSpeedFilter.TabIndex = 0;
            chkSpeedFilter.Text = "Speed Filter";
            chkSpeedFilter.UseVisualStyleBackColor = true;
            chkSpeedFilter.CheckedChanged += new System.EventHandler(chkSpeedFilter_CheckedChanged);
            //
            // grpSummary
            //
            grpSummary.Controls.Add(lblPaceSpeed);
            grpSummary.Controls.Add(lblAvgSpeed);
            grpSummary.Controls.Add(lblHighestSpeed);
            grpSummary.Controls.Add(lblLowestSpeed);
            grpSummary.Controls.Add(lblSpeedLimit);
            grpSummary.Controls.Add(lblVehicles);
            grpSummary.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            grpSummary.Location = new System.Drawing.Point(167, 168);
            grpSummary.Name = "grpSummary";
            grpSummary.Size = new System.Drawing.Size(393, 116);
            grpSummary.TabIndex = 5;
            grpSummary.TabStop = false;
            grpSummary.Text = "Summary";
            //
            // lblPaceSpeed
            //
            lblPaceSpeed.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblPaceSpeed.Location = new System.Drawing.Point(208, 81);
            lblPaceSpeed.Name = "lblPaceSpeed";
            lblPaceSpeed.Size = new System.Drawing.Size(178, 24);
            lblPaceSpeed.TabIndex = 5;
            lblPaceSpeed.Text = "PACE SPEED = 44 to 53";
            lblPaceSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblAvgSpeed
            //
            lblAvgSpeed.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblAvgSpeed.Location = new System.Drawing.Point(10, 81);
            lblAvgSpeed.Name = "lblAvgSpeed";
            lblAvgSpeed.Size = new System.Drawing.Size(178, 24);
            lblAvgSpeed.TabIndex = 4;
            lblAvgSpeed.Text = "AVG SPEED = 48.7";
            lblAvgSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHighestSpeed
            //
            lblHighestSpeed.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblHighestSpeed.Location = new System.Drawing.Point(209, 54);
            lblHighestSpeed.Name = "lblHighestSpeed";
            lblHighestSpeed.Size = new System.Drawing.Size(178, 24);
            lblHighestSpeed.TabIndex = 3;
            lblHighestSpeed.Text = "HIGHEST SPEED = 81";
            lblHighestSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblLowestSpeed
            //
            lblLowestSpeed.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblLowestSpeed.Location = new System.Drawing.Point(11, 54);
            lblLowestSpeed.Name = "lblLowestSpeed";
            lblLowestSpeed.Size = new System.Drawing.Size(178, 24);
            lblLowestSpeed.TabIndex = 2;
            lblLowestSpeed.Text = "LOWEST SPEED = 1";
            lblLowestSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSpeedLimit
            //
            lblSpeedLimit.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblSpeedLimit.Location = new System.Drawing.Point(209, 26);
            lblSpeedLimit.Name = "lblSpeedLimit";
            lblSpeedLimit.Size = new System.Drawing.Size(178, 24);
            lblSpeedLimit.TabIndex = 1;
            lblSpeedLimit.Text = "SPEED LIMIT = 40";
            lblSpeedLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblVehicles
            //
            lblVehicles.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblVehicles.Location = new System.Drawing.Point(11, 26);
            lblVehicles.Name = "lblVehicles";
            lblVehicles.Size = new System.Drawing.Size(178, 24);
            lblVehicles.TabIndex = 0;
            lblVehicles.Text = "VEHICLES = 500";
            lblVehicles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // grpPercentiles
            //
            grpPercentiles.Controls.Add(lbl95th);
            grpPercentiles.Controls.Add(lbl85th);
            grpPercentiles.Controls.Add(lbl50th);
            grpPercentiles.Controls.Add(lbl15th);
            grpPercentiles.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            grpPercentiles.Location = new System.Drawing.Point(581, 168);
            grpPercentiles.Name = "grpPercentiles";
            grpPercentiles.Size = new System.Drawing.Size(109, 116);
            grpPercentiles.TabIndex = 7;
            grpPercentiles.TabStop = false;
            grpPercentiles.Text = "Percentiles";
            //
            // lbl95th
            //
            lbl95th.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl95th.Location = new System.Drawing.Point(6, 87);
            lbl95th.Name = "lbl95th";
            lbl95th.Size = new System.Drawing.Size(86, 22);
            lbl95th.TabIndex = 6;
            lbl95th.Text = "95th = 73";
            lbl95th.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl85th
            //
            lbl85th.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl85th.Location = new System.Drawing.Point(6, 65);
            lbl85th.Name = "lbl85th";
            lbl85th.Size = new System.Drawing.Size(86, 22);
            lbl85th.TabIndex = 5;
            lbl85th.Text = "85th = 68";
            lbl85th.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl50th
            //
            lbl50th.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl50th.Location = new System.Drawing.Point(6, 43);
            lbl50th.Name = "lbl50th";
            lbl50th.Size = new System.Drawing.Size(86, 22);
            lbl50th.TabIndex = 4;
            lbl50th.Text = "50th = 48";
            lbl50th.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl15th
            //
            lbl15th.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl15th.Location = new System.Drawing.Point(6, 21);
            lbl15th.Name = "lbl15th";
            lbl15th.Size = new System.Drawing.Size(86, 22);
            lbl15th.TabIndex = 3;
            lbl15th.Text = "15th = 31";
            lbl15th.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // grpReports
            //
            grpReports.Controls.Add(btnPrintReport);
            grpReports.Controls.Add(cboReportFormat);
            grpReports.Controls.Add(lblReportFormatCaption);
            grpReports.Controls.Add(btnSaveReport);
            grpReports.Controls.Add(cboReportType);
            grpReports.Controls.Add(lblReportTypeCaption);
            grpReports.Controls.Add(txtReportFileName);
            grpReports.Controls.Add(lblReportFileCaption);
            grpReports.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            grpReports.Location = new System.Drawing.Point(168, 330);
            grpReports.Name = "grpReports";
            grpReports.Size = new System.Drawing.Size(521, 178);
            grpReports.TabIndex = 8;
            grpReports.TabStop = false;
            grpReports.Text = "Reports";
            //
            // btnPrintReport
            //
            btnPrintReport.BackColor = System.Drawing.Color.FromArgb(0, 96, 128);
            btnPrintReport.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btnPrintReport.Location = new System.Drawing.Point(356, 126);
            btnPrintReport.Name = "btnPrintReport";
            btnPrintReport.Size = new System.Drawing.Size(154, 28);
            btnPrintReport.TabIndex = 19;
            btnPrintReport.Text = "Print Report";
            btnPrintReport.Click += new System.EventHandler(btnPrintReport_Click);
            //
            // cboReportFormat
            //
            cboReportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboReportFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cboReportFormat.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cboReportFormat.FormattingEnabled = true;
            cboReportFormat.Location = new System.Drawing.Point(151, 60);
            cboReportFormat.Name = "cboReportFormat";
            cboReportFormat.Size = new System.Drawing.Size(359, 26);
            cboReportFormat.TabIndex = 18;
            //
            // lblReportFormatCaption
            //
            lblReportFormatCaption.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblReportFormatCaption.Location = new System.Drawing.Point(3, 61);
            lblReportFormatCaption.Name = "lblReportFormatCaption";
            lblReportFormatCaption.Size = new System.Drawing.Size(142, 22);
            lblReportFormatCaption.TabIndex = 17;
            lblReportFormatCaption.Text = "Report Format:";
            lblReportFormatCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnSaveReport
            //
            btnSaveReport.BackColor = System.Drawing.Color.FromArgb(0, 96, 128);
            btnSaveReport.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btnSaveReport.Location = new System.Drawing.Point(151, 126);
            btnSaveReport.Name = "btnSaveReport";
            btnSaveReport.Size = new System.Drawing.Size(154, 28);
            btnSaveReport.TabIndex = 16;
            btnSaveReport.Text = "Save Report";
            btnSaveReport.Click += new System.EventHandler(btnSaveReport_Click);
            //
            // cboReportType
            //
            cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboReportType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cboReportType.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cboReportType.FormattingEnabled = true;
            cboReportType.Location = new System.Drawing.Point(151, 29);
            cboReportType.Name = "cboReportType";
            cboReportType.Size = new System.Drawing.Size(359, 26);
            cboReportType.TabIndex = 15;
            cboReportType.SelectedIndexChanged += new System.EventHandler(cboReportType_SelectedIndexChanged);
            //
            // lblReportTypeCaption
            //
            lblReportTypeCaption.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblReportTypeCaption.Location = new System.Drawing.Point(3, 30);
            lblReportTypeCaption.Name = "lblReportTypeCaption";
            lblReportTypeCaption.Size = new System.Drawing.Size(142, 22);
            lblReportTypeCaption.TabIndex = 14;
            lblReportTypeCaption.Text = "Report Type:";
            lblReportTypeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtReportFileName
            //
            txtReportFileName.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtReportFileName.Location = new System.Drawing.Point(151, 92);
            txtReportFileName.Name = "txtReportFileName";
            txtReportFileName.Size = new System.Drawing.Size(359, 26);
            txtReportFileName.TabIndex = 13;
            txtReportFileName.ValidationType = fcVTextBox.Vtype.Name;
            txtReportFileName.ValueAsDouble = 0d;
            txtReportFileName.ValueAsSpeed = 0;
            //
            // lblReportFileCaption
            //
            lblReportFileCaption.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblReportFileCaption.Location = new System.Drawing.Point(3, 92);
            lblReportFileCaption.Name = "lblReportFileCaption";
            lblReportFileCaption.Size = new System.Drawing.Size(142, 22);
            lblReportFileCaption.TabIndex = 12;
            lblReportFileCaption.Text = "Report File Name:";
            lblReportFileCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnAddData
            //
            btnAddData.BackColor = System.Drawing.Color.FromArgb(0, 96, 128);
            btnAddData.Location = new System.Drawing.Point(578, 296);
            btnAddData.Name = "btnAddData";
            btnAddData.Size = new System.Drawing.Size(100, 28);
            btnAddData.TabIndex = 9;
            btnAddData.Text = "Add Data";
            btnAddData.Click += new System.EventHandler(btnAddData_Click);
            //
            // cboDirection
            //
            cboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cboDirection.FormattingEnabled = true;
            cboDirection.Location = new System.Drawing.Point(327, 130);
            cboDirection.Name = "cboDirection";
            cboDirection.Size = new System.Drawing.Size(155, 26);
            cboDirection.TabIndex = 45;
            cboDirection.SelectedIndexChanged += new System.EventHandler(cboDirection_SelectedIndexChanged);
            //
            // lblDirectionFilter
            //
            lblDirectionFilter.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblDirectionFilter.Location = new System.Drawing.Point(167, 130);
            lblDirectionFilter.Name = "lblDirectionFilter";
            lblDirectionFilter.Size = new System.Drawing.Size(154, 24);
            lblDirectionFilter.TabIndex = 46;
            lblDirectionFilter.Text = "Direction filter:";
            lblDirectionFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ctlSummary
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlSummary";
            SC.Panel1.ResumeLayout(false);
            SC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(SC)).EndInit();
            SC.ResumeLayout(false);
            grpDateTimeFilter.ResumeLayout(false);
            grpDateTimeFilter.PerformLayout();
            grpSpeedFilter.ResumeLayout(false);
            grpSpeedFilter.PerformLayout();
            grpSummary.ResumeLayout(false);
            grpPercentiles.ResumeLayout(false);
            grpReports.ResumeLayout(false);
            grpReports.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
