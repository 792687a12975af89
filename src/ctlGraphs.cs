/*
 * Draws two speed graphs for the loaded file, a count per speed and a running total, and lets the
 * user filter by direction, save either graph as a bitmap or print it. Every render, save and
 * print path first calls ApplyDirectionFilter, which rebuilds FilteredBins and the x-axis scale
 * fields that the drawing code then reads. On-screen graphs are drawn straight into the picture
 * boxes. Saving and printing go through CreateNormalGraph or CreateCumulativeGraph, which return a
 * framed, labelled bitmap that the caller disposes. InitControl must run before anything else,
 * since it loads Bins, iCars and maxSpeedCount from frmMain.cFile.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SpeedStatPC
{
    public partial class ctlGraphs : ctlBaseControl
    {
        /// <summary>
        /// Chooses which bitmap PrintPage builds. InitPrinting sets it before the preview asks for
        /// pages, and None draws nothing.
        /// </summary>
        public enum PrintReportTypeCode
        {
            None,
            Normal,
            Cumulative,
        };

        /// <summary>
        /// Pixel margins for the exported bitmap. The framed image is LEFT_BORDER wider and
        /// BOTTOM_BORDER plus TOP_BORDER taller than the plot, so a 324 by 300 plot gives a 364 by
        /// 340 file. The plot sits LEFT_TEXT_BORDER pixels from the left, which leaves 3 pixels on
        /// its right.
        /// </summary>
        private const int BOTTOM_BORDER = 21;
        private const int LEFT_BORDER = 40;
        private const int LEFT_TEXT_BORDER = 37;

        /// <summary>
        /// These equal the combo indices that the order of Items.Add in InitControl produces: 0 all
        /// vehicles, 1 approaching, 2 departing. Reordering those items changes which filter and
        /// caption each choice gets.
        /// </summary>
        private const int FILTER_APPROACHING = 1;
        private const int FILTER_DEPARTING = 2;

        /// <summary>
        /// Bins is only read for its length. FilteredBins holds, per absolute speed, the count of
        /// records that pass the current filter, and it is replaced on every ApplyDirectionFilter
        /// call.
        /// </summary>
        private int[] Bins;
        private int[] FilteredBins;
        private int iCars = 0;

        /// <summary>
        /// Taken once from the whole file in InitControl and not recomputed per filter, so the
        /// normal graph's y scale stays the same whichever direction is selected.
        /// </summary>
        private int maxSpeedCount = 0;

        /// <summary>
        /// Extremes of the filtered absolute speeds. With no matching records they stay at 200 and
        /// 0, which gives scaleMin 200 and scaleMax 0.
        /// </summary>
        private double maxSpeed = 0;
        private double minSpeed = 0;

        /// <summary>
        /// Axis tick values shared by the on-screen labels, the plot scaling and the exported
        /// labels. Only ApplyDirectionFilter writes them.
        /// </summary>
        private double scaleMin = 0;
        private double scale25 = 0;
        private double scale50 = 0;
        private double scale75 = 0;
        private double scaleMax = 0;

        /// <summary>
        /// The pens, brushes, font and cSP here are used by the bitmap builders. The on-screen
        /// render methods declare their own cSP and BlackPen locals, which hide these fields.
        /// </summary>
        private int TOP_BORDER = 19;
        private SolidBrush WhiteBrush = new SolidBrush(Color.White);
        private SolidBrush BlackBrush = new SolidBrush(Color.Black);
        private Pen BlackPen = new Pen(Color.Black);
        private clsScalePlot cSP = new clsScalePlot();
        private Font LabelFont = new Font("Tahoma", 9f, FontStyle.Regular);

        /// <summary>
        /// Rebuilt on each print request by InitPrinting. printAction is captured at BeginPrint so
        /// that PrintPage can tell a preview from a real print.
        /// </summary>
        public PrintDocument PD;
        public PrintPreviewDialog PPD;
        public PrintAction printAction;
        private PrintReportTypeCode PrintReportType;

        public ctlGraphs()
        {
            InitializeComponent();

            // The designer texts are swapped for the strings in Strings. The axis numbers keep
            // their designer values until a render or the filter overwrites them, and the
            // cumulative y numbers are never overwritten.
            lblCountNormal.Text = Strings.TXT_COUNT;
            lblCumPercent.Text = Strings.TXT_CUMPERCENT;
            lblNormalCaption.Text = Strings.MNU_NORMAL;
            lblCumulativeCaption.Text = Strings.MNU_CUMULATIVE;
            lblDirectionFilter.Text = Strings.CAP_DIRECTIONFILTER;
            btnSaveNormalGraph.Text = Strings.BTN_SAVE;
            btnPrintNormalGraph.Text = Strings.BTN_PRINT;
            btnSaveCumGraph.Text = Strings.BTN_SAVE;
            btnPrintCumGraph.Text = Strings.BTN_PRINT;
            btnClose.Text = Strings.BTN_CLOSE;
        }

        public override void InitControl()
        {
            base.InitControl();
            lblControlCaption.Text = frmMain.cFile.strFileName;
            // SummarizeSpeeds runs before Bins, iCars and MaxSpeedCount are read, and those values
            // are then copied into this control.
            frmMain.cFile.SummarizeSpeeds();
            this.Bins = frmMain.cFile.Bins;
            this.iCars = frmMain.cFile.iCars;
            maxSpeedCount = frmMain.cFile.MaxSpeedCount;

            // The combo is emptied first so that repeated InitControl calls don't stack items;
            // after Clear its index is -1.
            cboDirection.Items.Clear();
            cboDirection.Items.Add(Strings.OPT_ALLVEHICLES);
            cboDirection.Items.Add(frmMain.cFile.strApproachingCaption);
            cboDirection.Items.Add(frmMain.cFile.strDepartingCaption);

            // Moving from -1 to the saved index raises SelectedIndexChanged, whose handler sets
            // the direction captions and renders. The two render calls below then draw the graphs
            // again.
            cboDirection.SelectedIndex = frmMain.iSelectedDirectionIdx;

            renderNormalGraph();
            renderCumulativeGraph();
        }

        /// <summary>
        /// Stores the choice in frmMain.iSelectedDirectionIdx so the next InitControl restores it,
        /// appends the chosen direction caption to both titles (or resets them for all vehicles),
        /// then redraws both graphs.
        /// </summary>
        private void cboDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            switch (cboDirection.SelectedIndex)
            {
                case FILTER_APPROACHING:
                    lblNormalCaption.Text = Strings.MNU_NORMAL + " (" + frmMain.cFile.strApproachingCaption + ")";
                    lblCumulativeCaption.Text = Strings.MNU_CUMULATIVE + " (" + frmMain.cFile.strApproachingCaption + ")";
                    break;
                case FILTER_DEPARTING:
                    lblNormalCaption.Text = Strings.MNU_NORMAL + " (" + frmMain.cFile.strDepartingCaption + ")";
                    lblCumulativeCaption.Text = Strings.MNU_CUMULATIVE + " (" + frmMain.cFile.strDepartingCaption + ")";
                    break;
                default:
                    lblNormalCaption.Text = Strings.MNU_NORMAL;
                    lblCumulativeCaption.Text = Strings.MNU_CUMULATIVE;

                    break;
            }
            renderNormalGraph();
            renderCumulativeGraph();
        }

        /// <summary>
        /// Returns true when at least one record passes the filter. The save and print handlers
        /// show the no-vehicles message when it returns false.
        /// </summary>
        private bool ApplyDirectionFilter()
        {
            // The direction test below reads frmMain.iSelectedDirectionIdx, so the combo index is
            // stored there before the loop.
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            bool bInDirection = true;  // Default is all vehicles
            bool bRecordsExist = false;
            int iSpeed = 0;
            // Sized from Bins, so any absolute speed that is a valid index there is valid here. A
            // speed at or above that length would throw at FilteredBins[iSpeed]++.
            this.FilteredBins = new int[Bins.GetUpperBound(0) + 1];  // Needs to be cleaned on each run
            this.maxSpeed = 0;
            this.minSpeed = 200;
            for (int idx = 0; idx < frmMain.cFile.Records.Count(); idx++)
            {
                var data = frmMain.cFile.Records[idx];
                // Approaching keeps records with Speed of zero or more, and departing keeps Speed
                // of zero or less, so a zero speed counts in both. The sign is dropped before
                // binning, so both directions share the same positive bins.
                bInDirection = true;
                if ((frmMain.iSelectedDirectionIdx == FILTER_APPROACHING) && (data.Speed < 0))
                    bInDirection = false;
                if ((frmMain.iSelectedDirectionIdx == FILTER_DEPARTING) && (data.Speed > 0))
                    bInDirection = false;
                if (bInDirection)
                {
                    bRecordsExist = true;
                    iSpeed = Math.Abs(data.Speed);
                    FilteredBins[iSpeed]++;
                    this.maxSpeed = Math.Max(maxSpeed, iSpeed);
                    this.minSpeed = Math.Min(minSpeed, iSpeed);
                }
            }
            // The ends are rounded outward to whole tens, and the middle marks are truncated
            // midpoints. For speeds 21 to 41: scaleMin 20, scaleMax 50, scale50 = trunc(35) = 35,
            // scale25 = trunc(27.5) = 27, scale75 = trunc(42.5) = 42.
            scaleMin = Math.Floor(minSpeed / 10) * 10;
            scaleMax = Math.Ceiling(maxSpeed / 10) * 10;
            // scale50 is the midpoint of the rounded axis, where its label is drawn.
            scale50 = Math.Truncate((scaleMax + scaleMin) / 2);
            scale25 = Math.Truncate((scaleMin + scale50) / 2);
            scale75 = Math.Truncate((scaleMax + scale50) / 2);

            // Populate "normal" graph labels
            lblNormalXmin.Text = scaleMin.ToString();
            lblNormalX25.Text = scale25.ToString();
            lblNormalX50.Text = scale50.ToString();
            lblNormalX75.Text = scale75.ToString();
            lblNormalXmax.Text = scaleMax.ToString();
            // Populate "cumulative" graph labels
            lblCumXmin.Text = scaleMin.ToString();
            lblCumX25.Text = scale25.ToString();
            lblCumX50.Text = scale50.ToString();
            lblCumX75.Text = scale75.ToString();
            lblCumXmax.Text = scaleMax.ToString();
            return bRecordsExist;
        }

        /// <summary>
        /// Draws one vertical line per speed bin, from zero up to that bin's filtered count, into a
        /// new bitmap the size of PBnormal, and sets the y labels to the count scale.
        /// </summary>
        private void renderNormalGraph()
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            // Render points in picture box 
            ApplyDirectionFilter();
            clsScalePlot cSP = new clsScalePlot();
            Pen BlackPen = new Pen(Color.Black);
            Bitmap OnScreenBitmap;
            OnScreenBitmap = new Bitmap(PBnormal.Width, PBnormal.Height);
            // Each render allocates a new bitmap, so the old image is disposed before it is
            // replaced.
            if (PBnormal.Image != null) PBnormal.Image.Dispose();
            PBnormal.Image = OnScreenBitmap;
            cSP.G = Graphics.FromImage(PBnormal.Image);
            cSP.BitmapHeight = OnScreenBitmap.Height;
            cSP.BitmapWidth = OnScreenBitmap.Width;
            // Example: maxSpeedCount 8 gives 9, which is bumped to 10, so the y labels read 5 and
            // 10.
            int iMaxCount = maxSpeedCount + 1;
            if (iMaxCount % 2 != 0) iMaxCount++;  // Make it an even number for finite scaling
            // The draw calls below pass speeds and counts rather than pixels, so this scale has to
            // be set on cSP before them.
            cSP.SetScale(scaleMin, (scaleMax - scaleMin), iMaxCount, -(iMaxCount));
            lblNormalYhalf.Text = (iMaxCount / 2).ToString();
            lblNormalYmax.Text = iMaxCount.ToString();
            // The on-screen loop includes MaxBin, as the bitmap builders do. Bin 0 is never drawn
            // in any of them.
            for (int i = 1; i <= frmMain.cFile.MaxBin; i++)
            {
                cSP.G_DrawLine(BlackPen, i, 0, i, FilteredBins[i]);
            }
            // The Graphics is disposed but the bitmap is not, because PBnormal.Image still holds
            // it.
            cSP.G.Dispose();
            BlackPen.Dispose();
        }

        /// <summary>
        /// Each bin at speed i gets a vertical line from the running total to the total plus that
        /// bin, so the marks climb as separate steps. Bins 1:2 and 2:3 give a line from 0 to 2 at
        /// speed 1 and from 2 to 5 at speed 2.
        /// </summary>
        private void renderCumulativeGraph()
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            // Render points in picture box 
            ApplyDirectionFilter();
            clsScalePlot cSP = new clsScalePlot();
            Pen BlackPen = new Pen(Color.Black);
            Bitmap OnScreenBitmap;
            OnScreenBitmap = new Bitmap(PBcumulative.Width, PBcumulative.Height);
            if (PBcumulative.Image != null) PBcumulative.Image.Dispose();
            PBcumulative.Image = OnScreenBitmap;
            cSP.G = Graphics.FromImage(PBcumulative.Image);
            cSP.BitmapHeight = OnScreenBitmap.Height;
            cSP.BitmapWidth = OnScreenBitmap.Width;
            // The top of the y scale is iCars + 1, the vehicle count of the whole file, so with a
            // direction filter the total ends below the top. The 0, 50 and 100 labels are fixed
            // designer texts.
            cSP.SetScale(scaleMin, (scaleMax - scaleMin), iCars + 1, -(iCars + 1));
            double RollingTotal = 0;
            for (int i = 1; i <= frmMain.cFile.MaxBin; i++)
            {
                cSP.G_DrawLine(BlackPen, i, RollingTotal, i, RollingTotal + FilteredBins[i]);
                RollingTotal += FilteredBins[i];
            }
            cSP.G.Dispose();
            BlackPen.Dispose();
        }

        /// <summary>
        /// Checks that records exist, asks for a name prefilled from CleanFileName, forces a .bmp
        /// ending, confirms any overwrite, then writes a large or small rendering into SSREPORTDIR.
        /// </summary>
        private void SaveGraphNormal(object sender, EventArgs e)
        {
            string inputResult = "";
            try
            {
                frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
                if (ApplyDirectionFilter() == false) // returns True if has records
                {
                    MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
                    return;
                }
                frmInputText inputDialog = new frmInputText();
                inputDialog.Text = Strings.CAP_SAVEGRAPH;
                inputDialog.txtUserInput.Text = frmMain.cFile.CleanFileName + Strings.SUF_NORMAL;
                inputDialog.Refresh();
                if (inputDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                inputResult = inputDialog.Result;
                bool bLargeFormat = inputDialog.rbLarge.Checked;
                // EndsWith is case-sensitive here, so a name ending in ".BMP" still gets ".bmp"
                // appended.
                if (inputResult.EndsWith(".bmp") == false)
                    inputResult += ".bmp";
                // SSREPORTDIR is joined by plain concatenation, so the file lands inside it only
                // if it ends with a path separator.
                if (File.Exists(SSREPORTDIR + inputResult))
                    if (MessageBox.Show(this, (Strings.QRY_OVERWRITEFILE + " " + inputResult + Strings.QRY_QUESTIONMARK), Strings.APP_TITLE, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return;
                // Plots of 648 by 600 or 324 by 300 become files of 688 by 640 or 364 by 340 once
                // the borders are added. The using block disposes the returned bitmap.
                using (Bitmap OffScreenBitmap = bLargeFormat == true ? CreateNormalGraph(648, 600) : CreateNormalGraph(324, 300))
                {
                    OffScreenBitmap.Save(SSREPORTDIR + inputResult);
                }
                MessageBox.Show(Strings.TXT_GRAPHSAVED);
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the drawing or the save is logged under this method's
                // name and shown with the file name. Nothing is rethrown.
                ErrorRecorder.LogError(ex, "SaveGraphNormal");
                MessageBox.Show((frmMain.cFile.CleanFileName + "\r\n" + ex.Message), Strings.APP_TITLE);
            }
        }

        /// <summary>
        /// Refilters, draws the bars into a bare plot bitmap through the shared cSP field, then
        /// copies the plot into a larger bitmap that adds a frame, a title, axis numbers and axis
        /// captions. The caller owns and disposes the result; the plot bitmap and its Graphics are
        /// freed here.
        /// </summary>
        private Bitmap CreateNormalGraph(int width, int height)
        {
            // Runs again here so the output matches the current combo state, including when it is
            // reached from PrintPage.
            ApplyDirectionFilter();
            Bitmap bPlot = new Bitmap(width, height);
            // Create white border bitmap
            Bitmap OffScreenBitmap = new Bitmap(bPlot.Width + LEFT_BORDER, bPlot.Height + BOTTOM_BORDER + TOP_BORDER);
            cSP.G = Graphics.FromImage(bPlot);
            cSP.BitmapHeight = bPlot.Height;
            cSP.BitmapWidth = bPlot.Width;
            // The count is rounded up to an even number, as on screen, so that the labels below
            // show the top and the half of this scale.
            int iMaxCount = maxSpeedCount + 1;
            if (iMaxCount % 2 != 0) iMaxCount++;
            cSP.SetScale(scaleMin, (scaleMax - scaleMin), iMaxCount, -(iMaxCount));
            cSP.G.FillRectangle(WhiteBrush, 0, 0, bPlot.Width, bPlot.Height);  // White-on-white works good for on-screen
            for (int i = 1; i <= frmMain.cFile.MaxBin; i++)
                cSP.G_DrawLine(BlackPen, i, 0, i, FilteredBins[i]);

            // Normal Graph first, as a bitmap
            using (Graphics gBorderG = Graphics.FromImage(OffScreenBitmap))
            {
                // The outer frame runs one pixel wide around the whole image. The inner frame is
                // drawn one pixel outside the plot, which is placed at LEFT_TEXT_BORDER,
                // TOP_BORDER + 1.
                gBorderG.FillRectangle(WhiteBrush, 1, 1, OffScreenBitmap.Width - 2, OffScreenBitmap.Height - 2);
                gBorderG.DrawRectangle(BlackPen, 0, 0, OffScreenBitmap.Width - 1, OffScreenBitmap.Height - 1);
                gBorderG.DrawRectangle(BlackPen, LEFT_TEXT_BORDER - 1, TOP_BORDER, bPlot.Width + 1, bPlot.Height + 1);
                gBorderG.DrawImage(bPlot, LEFT_TEXT_BORDER, TOP_BORDER + 1);  // Place chart inside

                // The title is the file name, the graph name and, for a filtered direction, its
                // caption in parentheses. It is centred at y 3 using its measured width.
                string strText = frmMain.cFile.CleanFileName + " " + Strings.MNU_NORMAL;
                if (frmMain.iSelectedDirectionIdx == FILTER_APPROACHING)
                {
                    strText = strText + " (" + frmMain.cFile.strApproachingCaption + ")";
                }
                if (frmMain.iSelectedDirectionIdx == FILTER_DEPARTING)
                {
                    strText = strText + " (" + frmMain.cFile.strDepartingCaption + ")";
                }

                int iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, OffScreenBitmap.Width / 2 - iWidth / 2, 3);
                int iHeight = Convert.ToInt32(gBorderG.MeasureString("0", LabelFont).Height);

                iWidth = Convert.ToInt32(gBorderG.MeasureString("0", LabelFont).Width);
                // The y numbers are right-aligned 2 pixels left of the plot: "0" near the bottom,
                // the half value at mid-height and the top value at the plot's top edge.
                gBorderG.DrawString("0", LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + bPlot.Height - iHeight + 3);
                // The Y labels show the scale's top and half of it. For a count of 7 they are 8
                // and 4.
                strText = (iMaxCount / 2).ToString();
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + (bPlot.Height / 2) - 3);
                strText = iMaxCount.ToString();
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + 1);
                int top = TOP_BORDER + bPlot.Height + 2;
                gBorderG.DrawString(scaleMin.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER, top);
                // The quarter marks sit 10 pixels left of 1/4, 1/2 and 3/4 of the width, and the
                // max sits 22 pixels in from the right. For a 324 wide plot they start at x 108,
                // 189, 270 and 339.
                gBorderG.DrawString(scale25.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width / 4 - 10), top);
                gBorderG.DrawString(scale50.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width / 2 - 10), top);
                gBorderG.DrawString(scale75.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width - (bPlot.Width / 4) - 10), top);
                gBorderG.DrawString(scaleMax.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + bPlot.Width - 22, top);
                strText = Strings.TXT_SPEED;
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                // The speed caption ends LEFT_BORDER pixels short of the plot's right edge, on the
                // same row as the x numbers.
                gBorderG.DrawString(strText, LabelFont, BlackBrush, (LEFT_TEXT_BORDER + bPlot.Width - LEFT_BORDER - iWidth), top);
                strText = Strings.TXT_COUNT;
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                // The origin moves a label height left of the plot and a third of the way down,
                // then turns 270 degrees so the caption reads bottom to top. It is drawn last
                // because the rotation stays on gBorderG until disposal.
                gBorderG.TranslateTransform(LEFT_TEXT_BORDER - iHeight, TOP_BORDER + bPlot.Height / 3 - iWidth / 2);
                gBorderG.RotateTransform(270);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, 0, 0);
            }
            cSP.G.Dispose();
            bPlot.Dispose();
            return OffScreenBitmap;
        }

        /// <summary>
        /// Same flow as SaveGraphNormal, but with the cumulative suffix and CreateCumulativeGraph.
        /// </summary>
        private void SaveGraphCumulative(object sender, EventArgs e)
        {
            string inputResult = "";
            try
            {
                frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
                if (ApplyDirectionFilter() == false) // returns True if has records
                {
                    MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
                    return;
                }
                frmInputText inputDialog = new frmInputText();
                inputDialog.Text = Strings.CAP_SAVEGRAPH;
                inputDialog.txtUserInput.Text = frmMain.cFile.CleanFileName + Strings.SUF_CUMULATIVE;
                if (inputDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                inputResult = inputDialog.Result;
                bool bLargeFormat = inputDialog.rbLarge.Checked;
                if (inputResult.EndsWith(".bmp") == false)
                    inputResult += ".bmp";
                if (File.Exists(SSREPORTDIR + inputResult))
                    if (MessageBox.Show(this, (Strings.QRY_OVERWRITEFILE + " " + inputResult + Strings.QRY_QUESTIONMARK), Strings.APP_TITLE, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return;
                using (Bitmap OffScreenBitmap = bLargeFormat == true ? CreateCumulativeGraph(648, 600) : CreateCumulativeGraph(324, 300))
                {
                    OffScreenBitmap.Save(SSREPORTDIR + inputResult);
                }
                MessageBox.Show(Strings.TXT_GRAPHSAVED);
            }
            catch (Exception ex)
            {
                ErrorRecorder.LogError(ex, "SaveGraphCumulative");
                MessageBox.Show((frmMain.cFile.CleanFileName + "\r\n" + ex.Message), Strings.APP_TITLE);
            }
        }

        /// <summary>
        /// Uses the same frame, title and x labels as CreateNormalGraph. The plot line and the
        /// fixed percentage y labels differ.
        /// </summary>
        private Bitmap CreateCumulativeGraph(int width, int height)
        {
            ApplyDirectionFilter();
            Bitmap bPlot = new Bitmap(width, height);
            // Create white border bitmap
            Bitmap OffScreenBitmap = new Bitmap(bPlot.Width + LEFT_BORDER, bPlot.Height + BOTTOM_BORDER + TOP_BORDER);
            cSP.G = Graphics.FromImage(bPlot);
            cSP.BitmapHeight = bPlot.Height;
            cSP.BitmapWidth = bPlot.Width;
            cSP.SetScale(scaleMin, (scaleMax - scaleMin), iCars + 1, -(iCars + 1));
            cSP.G.FillRectangle(WhiteBrush, 0, 0, bPlot.Width, bPlot.Height);  // White-on-white works good for on-screen
            double RollingTotal = 0;
            for (int i = 1; i <= frmMain.cFile.MaxBin; i++)
            {
                // Each segment runs from the previous speed at the old total to this speed at the
                // new total, so the output is one connected line. Bins 1:2 and 2:3 give 0,0 to 1,2
                // and then 1,2 to 2,5.
                cSP.G_DrawLine(BlackPen, i - 1, RollingTotal, i, RollingTotal + FilteredBins[i]);
                RollingTotal += FilteredBins[i];
            }

            using (Graphics gBorderG = Graphics.FromImage(OffScreenBitmap))
            {
                gBorderG.FillRectangle(WhiteBrush, 1, 1, OffScreenBitmap.Width - 2, OffScreenBitmap.Height - 2);
                gBorderG.DrawRectangle(BlackPen, 0, 0, OffScreenBitmap.Width - 1, OffScreenBitmap.Height - 1);
                gBorderG.DrawRectangle(BlackPen, LEFT_TEXT_BORDER - 1, TOP_BORDER, bPlot.Width + 1, bPlot.Height + 1);
                gBorderG.DrawImage(bPlot, LEFT_TEXT_BORDER, TOP_BORDER + 1);  // Place chart inside

                string strText = frmMain.cFile.CleanFileName + " " + Strings.MNU_CUMULATIVE;
                if (frmMain.iSelectedDirectionIdx == FILTER_APPROACHING)
                {
                    strText = strText + " (" + frmMain.cFile.strApproachingCaption + ")";
                }
                if (frmMain.iSelectedDirectionIdx == FILTER_DEPARTING)
                {
                    strText = strText + " (" + frmMain.cFile.strDepartingCaption + ")";
                }

                int iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, OffScreenBitmap.Width / 2 - iWidth / 2, 3);
                int iHeight = Convert.ToInt32(gBorderG.MeasureString("0", LabelFont).Height);
                iWidth = Convert.ToInt32(gBorderG.MeasureString("0", LabelFont).Width);
                gBorderG.DrawString("0", LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + bPlot.Height - iHeight + 3);

                // These labels are fixed texts and are not derived from iCars.
                strText = "50";
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + (bPlot.Height / 2) - 3);
                strText = "100";
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, LEFT_TEXT_BORDER - iWidth - 2, TOP_BORDER + 1);
                int top = TOP_BORDER + bPlot.Height + 2;
                gBorderG.DrawString(scaleMin.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER, top);
                gBorderG.DrawString(scale25.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width / 4 - 10), top);
                gBorderG.DrawString(scale50.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width / 2 - 10), top);
                gBorderG.DrawString(scale75.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + (bPlot.Width - (bPlot.Width / 4) - 10), top);
                gBorderG.DrawString(scaleMax.ToString(), LabelFont, BlackBrush, LEFT_TEXT_BORDER + bPlot.Width - 22, top);
                strText = Strings.TXT_SPEED;
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, (LEFT_TEXT_BORDER + bPlot.Width - LEFT_BORDER - iWidth), top);
                strText = Strings.TXT_CUMPERCENT;
                iWidth = Convert.ToInt32(gBorderG.MeasureString(strText, LabelFont).Width);
                gBorderG.TranslateTransform(LEFT_TEXT_BORDER - iHeight, TOP_BORDER + bPlot.Height / 3 - iWidth / 2);
                gBorderG.RotateTransform(270);
                gBorderG.DrawString(strText, LabelFont, BlackBrush, 0, 0);
            }
            cSP.G.Dispose();
            bPlot.Dispose();
            return OffScreenBitmap;
        }

        private void btnPrintCumGraph_Click(object sender, EventArgs e)
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            // A preview is opened only when the filter leaves at least one record.
            if (ApplyDirectionFilter() == false) // returns True if has records
            {
                MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
            } 
            else
                InitPrinting(PrintReportTypeCode.Cumulative);
        }

        private void btnPrintNormalGraph_Click(object sender, EventArgs e)
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            if (ApplyDirectionFilter() == false) // returns True if has records
            {
                MessageBox.Show(this, Strings.ERR_NOVEHICLESRECORDED, Strings.APP_TITLE);
            } 
            else
                InitPrinting(PrintReportTypeCode.Normal);
        }

        /// <summary>
        /// Records the report type, builds a new PrintDocument wired to PrintPage and BeginPrint,
        /// and shows it modally in a preview dialog. Printing from that preview raises the same
        /// events again.
        /// </summary>
        private void InitPrinting(PrintReportTypeCode reportType)
        {
            frmMain.iSelectedDirectionIdx = cboDirection.SelectedIndex;
            PrintReportType = reportType;

            PD = new PrintDocument();
            // Create an event handler for the PD.PrintPage event
            PD.PrintPage += new PrintPageEventHandler(PrintPage);
            // Create an event handler for the PD.BeginPrint event
            PD.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            // Load the Print Dialog
            PPD = new PrintPreviewDialog();
            PPD.Document = PD;
            PPD.ShowDialog();
        }

        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Margins are in hundredths of an inch: 0.75 inch left and right, 0.5 top and 0.7
            // bottom. OriginAtMargins moves the page's drawing origin to the top-left margin.
            PD.OriginAtMargins = true;
            PD.DefaultPageSettings.Margins.Left = 75;
            PD.DefaultPageSettings.Margins.Top = 50;
            PD.DefaultPageSettings.Margins.Right = 75;
            PD.DefaultPageSettings.Margins.Bottom = 70;
            PD.DefaultPageSettings.Landscape = false;
            // Kept so that PrintPage can tell whether it is drawing for the preview or for paper.
            printAction = e.PrintAction;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF printableArea = e.PageSettings.PrintableArea;

            // Only the preview is shifted by the printable area's offset.
            if (printAction == PrintAction.PrintToPreview)
                e.Graphics.TranslateTransform(printableArea.X, printableArea.Y);

            // No branch sets HasMorePages to true, so each report is a single page.
            switch (PrintReportType)
            {
                case PrintReportTypeCode.None:
                    e.HasMorePages = false;
                    break;
                case PrintReportTypeCode.Cumulative:
                    PrintCumulativeGraph(e);
                    break;
                case PrintReportTypeCode.Normal:
                    PrintNormalGraph(e);
                    break;
            }
        }

        private void PrintCumulativeGraph(PrintPageEventArgs e)
        {
            Printing.PrintReportHeader(e, Strings.MNU_CUMULATIVE);
            // After the shared report header, the 575 by 500 plot, 615 by 540 with borders, is
            // drawn at 25, 75 and then disposed.
            using (Bitmap b = CreateCumulativeGraph(575, 500)) e.Graphics.DrawImage(b, new Point(25, 75));
        }

        private void PrintNormalGraph(PrintPageEventArgs e)
        {
            Printing.PrintReportHeader(e, Strings.MNU_NORMAL);
            // Same as the cumulative page, but with the normal graph.
            using (Bitmap b = CreateNormalGraph(575, 500)) e.Graphics.DrawImage(b, new Point(25, 75));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides this control and hands the main form back to its menu.
            this.Visible = false;
            frmMain.ActivateControl(frmMain.MainMenu);
        }


    }
}
