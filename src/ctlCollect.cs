/*
 * Lets the operator enter a survey's details, start and stop a collection run, and turn incoming
 * laser text into counted speed records. InitControl sets the captions and drop-down lists, then
 * refreshForm loads the fields either from defaults or from the shared frmMain.cFile. Start
 * validates the form and, unless an existing file is being appended to, builds a new SpeedStatFile
 * from the fields. While a run is active, each ProcessLaserData call reads frmMain.sData, parses
 * speed and range pairs and adds them to cFile; Stop stamps the end time, summarizes the speeds
 * and writes the file. The test button sends made-up laser text through the same parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utils = SpeedStatPC;

namespace SpeedStatPC
{
    /// <summary>
    /// Collection screen; all collected data is kept in frmMain.cFile rather than in this control.
    /// </summary>
    public class ctlCollect : ctlBaseControl
    {
        #region fields + constants
        /// <summary>
        /// Random source used only by the test button to make up speeds and ranges.
        /// </summary>
        Random r;
        /// <summary>
        /// Set at Start when the target .ltiss file already exists; when it is set and cFile is not
        /// null, the existing file object is kept instead of building a new one.
        /// </summary>
        bool bAppending = false;
        string strFileName;
        /// <summary>
        /// Line separators for splitting a transmission; splitting "a\r\nb" on both characters
        /// gives "a", "" and "b", and the field-count check later skips the empty middle entry.
        /// </summary>
        char[] char_rn = { '\r', '\n' };
        /// <summary>
        /// Last parsed range and speed, reset to -1 and 0 at the start of every ProcessLaserData
        /// call; a failed TryParse sets its out value to 0, so after a failed parse the fields do
        /// not keep these reset values.
        /// </summary>
        double range = -1;
        int speed = 0;
        #endregion

        public ctlCollect()
        {
            InitializeComponent();

            r = new Random();
        }

        public override void InitControl()
        {
            base.InitControl();

            lblControlCaption.Text = Strings.CAP_DATACOLLECTION;
            lblFileNameCaption.Text = Strings.CAP_FILENAME;
            lblLocationCaption.Text = Strings.CAP_LOCATION;
            lblOperatorCaption.Text = Strings.CAP_OPERATOR;
            lblSpeedLimitCaption.Text = Strings.CAP_SPEEDLIMIT;
            lblWeatherCaption.Text = Strings.CAP_WEATHER;
            lblCarsCaption.Text = Strings.CAP_NUMBEROFVEHICLES;
            lblUnitsCaption.Text = Strings.CAP_UNITS;

            // Each list is cleared before it is filled so that calling InitControl again adds no
            // duplicates. Index 0 must stay kilometres per hour and index 1 miles per hour,
            // because refreshForm and btnStart_Click map bKph to and from these indexes.
            cboUnits.Items.Clear();
            cboUnits.Items.Add(Strings.OPT_KPH);
            cboUnits.Items.Add(Strings.OPT_MPH);

            lblUnitWarning.Text = Strings.ERR_UNITMISMATCH;
            lblCarsCaption.Text = Strings.CAP_NUMBEROFVEHICLES;
            lblLastSpeedCaption.Text = Strings.CAP_LASTSPEED;

            btnStart.Text = Strings.BTN_START;
            btnClose.Text = Strings.BTN_CLOSE;

            // The first entry in each direction list is its generic caption, followed by the four
            // compass directions.
            cboApproachingCaption.Items.Clear();
            cboApproachingCaption.Items.Add(Strings.DIR_APPROACHING);
            cboApproachingCaption.Items.Add(Strings.DIR_EASTBOUND   );
            cboApproachingCaption.Items.Add(Strings.DIR_NORTHBOUND  );
            cboApproachingCaption.Items.Add(Strings.DIR_SOUTHBOUND  );
            cboApproachingCaption.Items.Add(Strings.DIR_WESTBOUND   );

            cboDepartingCaption.Items.Clear();
            cboDepartingCaption.Items.Add(Strings.DIR_DEPARTING     );
            cboDepartingCaption.Items.Add(Strings.DIR_EASTBOUND     );
            cboDepartingCaption.Items.Add(Strings.DIR_NORTHBOUND    );
            cboDepartingCaption.Items.Add(Strings.DIR_SOUTHBOUND    );
            cboDepartingCaption.Items.Add(Strings.DIR_WESTBOUND     );            

            cboWeather.Items.Clear();
            cboWeather.Items.Add(Strings.WEATHER_CLEAR          );
            cboWeather.Items.Add(Strings.WEATHER_CLOUDY         );
            cboWeather.Items.Add(Strings.WEATHER_FOGGY          );
            cboWeather.Items.Add(Strings.WEATHER_FREEZINGFOG    );
            cboWeather.Items.Add(Strings.WEATHER_HEAVYRAIN      );
            cboWeather.Items.Add(Strings.WEATHER_LIGHTRAIN      );
            cboWeather.Items.Add(Strings.WEATHER_MOSTLYCLOUDY   );
            cboWeather.Items.Add(Strings.WEATHER_OVERCAST       );
            cboWeather.Items.Add(Strings.WEATHER_PARTLYCLOUDY   );
            cboWeather.Items.Add(Strings.WEATHER_PARTLYSUNNY    );
            cboWeather.Items.Add(Strings.WEATHER_SNOWFLURRIES   );
            cboWeather.Items.Add(Strings.WEATHER_SNOWING        );
            

            refreshForm();
        }

        /// <summary>
        /// With no cFile the form shows empty fields plus the global units and operator; otherwise
        /// it shows the current file's settings and vehicle count, so an appended run carries on
        /// visibly. Last speed and range are blanked in both cases.
        /// </summary>
        private void refreshForm()
        {
            SerialReturn = frmMainForm.SerialReturnCode.Collect;

            lblUnitWarning.Visible = false;

            lblDataCaption.Visible = true;
            lblLastData.Visible = true;
            btnTest.Visible = true;

            if (frmMain.cFile == null)
            {
                cboUnits.SelectedIndex = (frmMain.bKph ? 0 : 1);

                txtFileName.Text = "";
                txtLocation.Text = "";
                txtOperator.Text = frmMain.Operator;

                txtCars.Text = "";
                txtLastSpeed.Text = "";
                txtLastRange.Text = "";

                txtSpeedLimit.Text = "";

                // Placeholder texts; at Start the weather placeholder is stored as an empty
                // weather value.
                cboApproachingCaption.Text = Strings.TXT_APPROACHING;
                cboDepartingCaption.Text = Strings.TXT_DEPARTING;
                cboWeather.Text = Strings.CAP_TYPEORSELECTITEM;
            }
            else
            {
                cboUnits.SelectedIndex = (frmMain.cFile.bKph ? 0 : 1);

                txtFileName.Text        = frmMain.cFile.CleanFileName;
                txtLocation.Text        = frmMain.cFile.strLocation;
                txtOperator.Text        = frmMain.cFile.strOperator;
                txtCars.Text            = frmMain.cFile.iCars.ToString();
                txtLastSpeed.Text = "";
                txtLastRange.Text = "";

                txtSpeedLimit.ValueAsSpeed = frmMain.cFile.SpeedLimit;

                cboApproachingCaption.Text = frmMain.cFile.strApproachingCaption;
                cboDepartingCaption.Text = frmMain.cFile.strDepartingCaption;
                cboWeather.Text = frmMain.cFile.strWeather;


            }

            ClearBackgrounds();
        }

        /// <summary>
        /// Toggles between starting and stopping a run. Start returns early, without changing any
        /// state, when ValidateForm fails.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!bCollecting)
            { //start collecting

                if (!ValidateForm) return;

                strFileName = txtFileName.Text;

                // Strips .spb and .ltiss and then adds .ltiss, so "site1", "site1.spb" and
                // "site1.ltiss" all check for "site1.ltiss". A new SpeedStatFile is built when
                // there is none in memory or none on disk; only when both exist do the in-memory
                // cFile and its counts carry on.
                bAppending = System.IO.File.Exists(SSDATADIR + strFileName.Replace(".spb", "").Replace(".ltiss", "") + ".ltiss");
                //  if we haven't already set up a file during this session by clicking Start...
                if (frmMain.cFile == null || !bAppending)
                {
                    //	create a new statfile
                    frmMain.cFile = new SpeedStatFile();

                    frmMain.cFile.strFileName = txtFileName.Text.Replace(".spb", "").Replace(".ltiss", "") + ".ltiss";                                       
                    frmMain.cFile.LaserDescription = frmMain.LaserDescriptionSetting;
                    frmMain.cFile.strLocation = txtLocation.Text;
                    frmMain.cFile.strOperator = txtOperator.Text;
                    frmMain.cFile.SpeedLimit = txtSpeedLimit.ValueAsSpeed;
                    frmMain.cFile.strApproachingCaption = cboApproachingCaption.Text;
                    frmMain.cFile.strDepartingCaption = cboDepartingCaption.Text;

                    // set the global program units by the selected index of the units drop down
                    frmMain.bKph = (cboUnits.SelectedIndex == 0);
                    frmMain.SpeedLimit = frmMain.cFile.SpeedLimit;
                    frmMain.Operator = frmMain.cFile.strOperator;

                    // MaxBin is 199 when kilometres per hour is selected and 100 otherwise. It is
                    // set after bKph so that it follows the newly chosen units.
                    frmMain.cFile.MaxBin = frmMain.bKph ? 199 : 100; 

                    // If the placeholder prompt is still showing, an empty weather value is
                    // stored; text the operator typed or picked is kept as it is.
                    if (!cboWeather.Text.Equals(Strings.CAP_TYPEORSELECTITEM)) frmMain.cFile.strWeather = cboWeather.Text;
                    else frmMain.cFile.strWeather = "";
                    
                    //save all the configured settings
                    frmMain.SaveAppSettings(); 
                }

                btnStart.Text = Strings.BTN_STOP;
                bCollecting = true;

            }
            else //stop collecting
            {
                StopCollecting();
            }

            // The caption is derived again from bCollecting, so if StopCollecting fails and the
            // run stays active, the button still reads Stop.
            btnStart.Text = bCollecting ? Strings.BTN_STOP : Strings.BTN_START;
        }


        /// <summary>
        /// EndTime is set before SummarizeSpeeds and WriteLTISSfile so the written file carries the
        /// stop time. bCollecting is cleared only after the write succeeds; if an exception occurs,
        /// it is logged and the run stays active.
        /// </summary>
        public override void StopCollecting()
        {
            try
            {
                frmMain.cFile.EndTime = System.DateTime.Now;
                frmMain.cFile.SummarizeSpeeds();
                frmMain.cFile.WriteLTISSfile();

                bCollecting = false;
                btnStart.Text = Strings.BTN_START;
            }
            catch (Exception e)
            {
                ErrorRecorder.LogError(e, "ctlCollect::StopCollecting");
            }
        }

        /// <summary>
        /// Does nothing unless a run is active. One transmission may hold several lines, and each
        /// line that parses adds one vehicle. Any exception silently stops processing of the rest
        /// of the transmission.
        /// </summary>
        public override void ProcessLaserData()
        {
            range = -1;
            speed = 0;

            if (!bCollecting) return;

            try
            {
                string sdata = frmMain.sData;
                lblLastData.Text = sdata;

                // This checks the start of the whole transmission, not each line, so no line in a
                // transmission that begins with an error marker is counted.
                if (sdata.StartsWith("E") || sdata.StartsWith("$E"))
                {
                    //	error notification; currently ignored
                    return;
                }

                //  assume a unit match unless we find that we have one down below
                lblUnitWarning.Visible = false;

                List<string> vsCombined = sdata.Split(char_rn).ToList();

                for (int i = 0; i < vsCombined.Count; i++)
                {
                    bool bParseSuccess = false;
                    List<string> fields = (vsCombined[i].Split(new char[] { ',' })).ToList();

                    string contents = vsCombined[i];

                    //  get rid of the useless echoed data:  measurement interval and measurement time
                    if (contents.StartsWith("$MI") || contents.StartsWith("$MT"))
                    {
                        continue;
                    }

                    // Drops leading tag/value pairs two at a time. For example,
                    // "$IN,-1,$SP,45,120.5,M,F*" becomes "$SP","45","120.5","M","F*", and a bare
                    // "$IN,-1" becomes empty.
                    while (fields.Count > 1 && (fields[0].StartsWith("$ER") || fields[0].StartsWith("$IN")))
                    {
                        fields.RemoveRange(0, 2);
                    }
                    // Lines with fewer than two fields, including the empty entries left between
                    // \r and \n, cannot hold both a speed and a range.
                    if (fields.Count < 2)
                    {
                        continue;
                    }

                    // Tagged sentences carry speed, range, speed unit and range unit after the
                    // tag. Count > 4 is needed because fields[4] is read below. Untagged lines fall
                    // through to the plain "speed,range" form.
                    if ((fields[0].StartsWith("$SA") || fields[0].StartsWith("$SP")) && fields.Count > 4)
                    {
                        // Only the speed-unit letter in fields[3] decides the mismatch warning.
                        // bIsMPH is read but takes no part in it.
                        bool bIsKPH = fields[3][0].Equals('K');
                        bool bIsMPH = fields[4][0].Equals('M');

                        // The warning shows when the device's unit letter differs from the program
                        // units, and the last tagged line in a transmission decides it. In the $SP
                        // example above, fields[3] is "M", so the warning appears when kilometres
                        // per hour is selected.
                        lblUnitWarning.Visible = !(bIsKPH == frmMain.bKph);

                        // Int32  has TryParse
                        bParseSuccess = Int32.TryParse(fields[1], out speed);
                        if (bParseSuccess)
                        {
                            // Double has TryParse
                            bParseSuccess = Double.TryParse(fields[2], System.Globalization.NumberStyles.Float, Program.USA, out range);
                        }
                    }
                    else
                    {
                        // In the plain form the first field is the signed integer speed and the
                        // second is the range; for example, "-42,310.5" gives speed -42 and range
                        // 310.5. The range is parsed with the same Program.USA format that the
                        // test data is written with.
                        if (fields.Count > 1)
                        {
                            // Int32  has TryParse
                            bParseSuccess = Int32.TryParse(fields[0], out speed);
                            if (bParseSuccess)
                            {
                                bParseSuccess = Double.TryParse(fields[1], System.Globalization.NumberStyles.Float, Program.USA, out range);
                            }
                        }
                    }

                    if (bParseSuccess)
                    {
                        txtLastSpeed.ValueAsSpeed = speed;
                        txtLastRange.ValueAsDouble = range;

                        frmMain.cFile.iCars++;
                        txtCars.Text = frmMain.cFile.iCars.ToString();
                        // The bin index is the absolute speed, so approaching and receding
                        // readings land in the same bin: -42 and 42 both count in Bins[42]. The
                        // Record keeps the signed speed.
                        frmMain.cFile.Bins[Math.Abs(speed)]++;
                        frmMain.cFile.Records.Add(new Record(speed, range));
                        // EndTime follows the latest counted reading until StopCollecting sets it
                        // at the stop.
                        frmMain.cFile.EndTime = System.DateTime.Now;
                        Refresh();
                    }
                }
            }
            catch (Exception)
            {
                //  squelch
            }
        }

        /// <summary>
        /// Closing is refused while a run is active; otherwise the control hides and the main menu
        /// is activated.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bCollecting) return;
            else
            {
                Visible = false;
                frmMain.ActivateControl(frmMain.MainMenu);
            }
        }

        #region test
        /// <summary>
        /// Builds a transmission in the format the current laser type sends, puts it in
        /// frmMain.sData and runs the normal parser. It reads cFile.LaserDescription, so cFile must
        /// already exist, and readings are counted only while a run is active.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            switch (frmMain.cFile.LaserDescription.LaserType)
            {
                //  the ones that have units in the transmission
                case clsLaserDescription.LaserTypeCode.UltraLyte:
                    // r.Next(-100, 100) yields speeds from -100 to 99, and the range is 0.0 to
                    // 650.0 with one decimal; this laser type gets the untagged "speed,range"
                    // form.
                    frmMain.sData = r.Next(-100, 100).ToString() + "," + Math.Round(r.NextDouble() * 650, 1).ToString(Program.USA);

                    break;
                case clsLaserDescription.LaserTypeCode.TruVision:
                case clsLaserDescription.LaserTypeCode.TruCam2:
                    // Two readings, each preceded by "$IN,-1" pairs that the parser strips, so one
                    // click counts two vehicles.
                    frmMain.sData = "$IN,-1\r\n$IN,-1,$SP," + r.Next(-100, 100).ToString() + ","
                        + Math.Round(r.NextDouble() * 650, 1).ToString(Program.USA) + ",M,F*";

                    frmMain.sData += "\r\n$IN,-1\r\n$IN,-1,$SP," + r.Next(-100, 100).ToString() + ","
                        + Math.Round(r.NextDouble() * 650, 1).ToString(Program.USA) + ",M,F*";

                    break;
                default:
                    // A single tagged line with the speed unit M, which raises the mismatch
                    // warning when kilometres per hour is selected.
                    frmMain.sData = "$SP," + r.Next(-100, 100).ToString() + "," + Math.Round(r.NextDouble() * 650, 1).ToString(Program.USA) + ",M,F*";
                    break;

            }

            ProcessLaserData();

        }
        #endregion



        #region windows form designer stuff
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileNameCaption = new System.Windows.Forms.Label();
            this.txtFileName = new Utils.fcVTextBox();
            this.txtLocation = new Utils.fcVTextBox();
            this.lblLocationCaption = new System.Windows.Forms.Label();
            this.txtOperator = new Utils.fcVTextBox();
            this.lblOperatorCaption = new System.Windows.Forms.Label();
            this.txtSpeedLimit = new Utils.fcVTextBox();
            this.lblSpeedLimitCaption = new System.Windows.Forms.Label();
            this.lblUnitsCaption = new System.Windows.Forms.Label();
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.txtCars = new Utils.fcVTextBox();
            this.lblCarsCaption = new System.Windows.Forms.Label();
            this.txtLastSpeed = new Utils.fcVTextBox();
            this.lblLastSpeedCaption = new System.Windows.Forms.Label();
            this.btnStart = new Utils.fcBlueButton();
            this.btnClose = new Utils.fcBlueButton();
            this.lblLastData = new System.Windows.Forms.Label();
            this.lblDataCaption = new System.Windows.Forms.Label();
            this.btnTest = new Utils.fcBlueButton();
            this.txtLastRange = new Utils.fcVTextBox();
            this.lblLastRangeCaption = new System.Windows.Forms.Label();
            this.lblUnitWarning = new System.Windows.Forms.Label();
            this.lblWeatherCaption = new System.Windows.Forms.Label();
            this.cboApproachingCaption = new System.Windows.Forms.ComboBox();
            this.lblApproachingCaption = new System.Windows.Forms.Label();
            this.cboDepartingCaption = new System.Windows.Forms.ComboBox();
            this.lblDepartingCaption = new System.Windows.Forms.Label();
            this.cboWeather = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.cboWeather);
            this.SC.Panel2.Controls.Add(this.cboDepartingCaption);
            this.SC.Panel2.Controls.Add(this.lblDepartingCaption);
            this.SC.Panel2.Controls.Add(this.cboApproachingCaption);
            this.SC.Panel2.Controls.Add(this.lblApproachingCaption);
            this.SC.Panel2.Controls.Add(this.lblWeatherCaption);
            this.SC.Panel2.Controls.Add(this.lblUnitWarning);
            this.SC.Panel2.Controls.Add(this.txtLastRange);
            this.SC.Panel2.Controls.Add(this.lblLastRangeCaption);
            this.SC.Panel2.Controls.Add(this.btnTest);
            this.SC.Panel2.Controls.Add(this.lblDataCaption);
            this.SC.Panel2.Controls.Add(this.lblLastData);
            this.SC.Panel2.Controls.Add(this.btnClose);
            this.SC.Panel2.Controls.Add(this.btnStart);
            this.SC.Panel2.Controls.Add(this.txtLastSpeed);
            this.SC.Panel2.Controls.Add(this.lblLastSpeedCaption);
            this.SC.Panel2.Controls.Add(this.txtCars);
            this.SC.Panel2.Controls.Add(this.lblCarsCaption);
            this.SC.Panel2.Controls.Add(this.cboUnits);
            this.SC.Panel2.Controls.Add(this.lblUnitsCaption);
            this.SC.Panel2.Controls.Add(this.txtSpeedLimit);
            this.SC.Panel2.Controls.Add(this.lblSpeedLimitCaption);
            this.SC.Panel2.Controls.Add(this.txtOperator);
            this.SC.Panel2.Controls.Add(this.lblOperatorCaption);
            this.SC.Panel2.Controls.Add(this.txtLocation);
            this.SC.Panel2.Controls.Add(this.lblLocationCaption);
            this.SC.Panel2.Controls.Add(this.txtFileName);
            this.SC.Panel2.Controls.Add(this.lblFileNameCaption);
            // 
            // lblFileNameCaption
            // 
            this.lblFileNameCaption.Location = new System.Drawing.Point(176, 49);
            this.lblFileNameCaption.Name = "lblFileNameCaption";
            this.lblFileNameCaption.Size = new System.Drawing.Size(163, 30);
            this.lblFileNameCaption.TabIndex = 0;
            this.lblFileNameCaption.Text = "File name:";
            this.lblFileNameCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.Location = new System.Drawing.Point(342, 52);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(225, 26);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.ValidationType = Utils.fcVTextBox.Vtype.Name;
            this.txtFileName.ValueAsDouble = 0D;
            this.txtFileName.ValueAsSpeed = 0;
            // 
            // txtLocation
            // 
            this.txtLocation.BackColor = System.Drawing.Color.White;
            this.txtLocation.Location = new System.Drawing.Point(342, 84);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(225, 26);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.ValidationType = Utils.fcVTextBox.Vtype.Note;
            this.txtLocation.ValueAsDouble = 0D;
            this.txtLocation.ValueAsSpeed = 0;
            // 
            // lblLocationCaption
            // 
            this.lblLocationCaption.Location = new System.Drawing.Point(176, 81);
            this.lblLocationCaption.Name = "lblLocationCaption";
            this.lblLocationCaption.Size = new System.Drawing.Size(163, 30);
            this.lblLocationCaption.TabIndex = 2;
            this.lblLocationCaption.Text = "Location:";
            this.lblLocationCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOperator
            // 
            this.txtOperator.BackColor = System.Drawing.Color.White;
            this.txtOperator.Location = new System.Drawing.Point(342, 116);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(225, 26);
            this.txtOperator.TabIndex = 5;
            this.txtOperator.ValidationType = Utils.fcVTextBox.Vtype.Note;
            this.txtOperator.ValueAsDouble = 0D;
            this.txtOperator.ValueAsSpeed = 0;
            // 
            // lblOperatorCaption
            // 
            this.lblOperatorCaption.Location = new System.Drawing.Point(176, 113);
            this.lblOperatorCaption.Name = "lblOperatorCaption";
            this.lblOperatorCaption.Size = new System.Drawing.Size(163, 30);
            this.lblOperatorCaption.TabIndex = 4;
            this.lblOperatorCaption.Text = "Operator:";
            this.lblOperatorCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSpeedLimit
            // 
            this.txtSpeedLimit.BackColor = System.Drawing.Color.White;
            this.txtSpeedLimit.Location = new System.Drawing.Point(342, 252);
            this.txtSpeedLimit.Name = "txtSpeedLimit";
            this.txtSpeedLimit.Size = new System.Drawing.Size(61, 26);
            this.txtSpeedLimit.TabIndex = 7;
            this.txtSpeedLimit.Text = "0";
            this.txtSpeedLimit.ValidationType = Utils.fcVTextBox.Vtype.Speed;
            this.txtSpeedLimit.ValueAsDouble = 0D;
            this.txtSpeedLimit.ValueAsSpeed = 0;
            // 
            // lblSpeedLimitCaption
            // 
            this.lblSpeedLimitCaption.Location = new System.Drawing.Point(182, 249);
            this.lblSpeedLimitCaption.Name = "lblSpeedLimitCaption";
            this.lblSpeedLimitCaption.Size = new System.Drawing.Size(158, 30);
            this.lblSpeedLimitCaption.TabIndex = 6;
            this.lblSpeedLimitCaption.Text = "Speed limit:";
            this.lblSpeedLimitCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitsCaption
            // 
            this.lblUnitsCaption.Location = new System.Drawing.Point(445, 250);
            this.lblUnitsCaption.Name = "lblUnitsCaption";
            this.lblUnitsCaption.Size = new System.Drawing.Size(59, 30);
            this.lblUnitsCaption.TabIndex = 8;
            this.lblUnitsCaption.Text = "Units:";
            this.lblUnitsCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboUnits
            // 
            this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Location = new System.Drawing.Point(505, 252);
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.Size = new System.Drawing.Size(62, 26);
            this.cboUnits.TabIndex = 13;
            // 
            // txtCars
            // 
            this.txtCars.BackColor = System.Drawing.Color.White;
            this.txtCars.Location = new System.Drawing.Point(342, 316);
            this.txtCars.Name = "txtCars";
            this.txtCars.ReadOnly = true;
            this.txtCars.Size = new System.Drawing.Size(54, 26);
            this.txtCars.TabIndex = 15;
            this.txtCars.Text = "0";
            this.txtCars.ValidationType = Utils.fcVTextBox.Vtype.Number;
            this.txtCars.ValueAsDouble = 0D;
            this.txtCars.ValueAsSpeed = 0;
            // 
            // lblCarsCaption
            // 
            this.lblCarsCaption.Location = new System.Drawing.Point(182, 313);
            this.lblCarsCaption.Name = "lblCarsCaption";
            this.lblCarsCaption.Size = new System.Drawing.Size(158, 30);
            this.lblCarsCaption.TabIndex = 14;
            this.lblCarsCaption.Text = "No. of vehicles:";
            this.lblCarsCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLastSpeed
            // 
            this.txtLastSpeed.BackColor = System.Drawing.Color.White;
            this.txtLastSpeed.Location = new System.Drawing.Point(505, 316);
            this.txtLastSpeed.Name = "txtLastSpeed";
            this.txtLastSpeed.ReadOnly = true;
            this.txtLastSpeed.Size = new System.Drawing.Size(62, 26);
            this.txtLastSpeed.TabIndex = 17;
            this.txtLastSpeed.Text = "0";
            this.txtLastSpeed.ValidationType = Utils.fcVTextBox.Vtype.Speed;
            this.txtLastSpeed.ValueAsDouble = 0D;
            this.txtLastSpeed.ValueAsSpeed = 0;
            // 
            // lblLastSpeedCaption
            // 
            this.lblLastSpeedCaption.Location = new System.Drawing.Point(399, 312);
            this.lblLastSpeedCaption.Name = "lblLastSpeedCaption";
            this.lblLastSpeedCaption.Size = new System.Drawing.Size(105, 30);
            this.lblLastSpeedCaption.TabIndex = 16;
            this.lblLastSpeedCaption.Text = "Last speed:";
            this.lblLastSpeedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnStart.Location = new System.Drawing.Point(342, 385);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(103, 27);
            this.btnStart.TabIndex = 18;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnClose.Location = new System.Drawing.Point(464, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 27);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLastData
            // 
            this.lblLastData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLastData.Location = new System.Drawing.Point(339, 434);
            this.lblLastData.Name = "lblLastData";
            this.lblLastData.Size = new System.Drawing.Size(347, 92);
            this.lblLastData.TabIndex = 20;
            this.lblLastData.Visible = false;
            // 
            // lblDataCaption
            // 
            this.lblDataCaption.Location = new System.Drawing.Point(179, 428);
            this.lblDataCaption.Name = "lblDataCaption";
            this.lblDataCaption.Size = new System.Drawing.Size(158, 30);
            this.lblDataCaption.TabIndex = 21;
            this.lblDataCaption.Text = "Last data:";
            this.lblDataCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDataCaption.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnTest.Location = new System.Drawing.Point(583, 385);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(103, 27);
            this.btnTest.TabIndex = 22;
            this.btnTest.Text = "Test";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // txtLastRange
            // 
            this.txtLastRange.BackColor = System.Drawing.Color.White;
            this.txtLastRange.Location = new System.Drawing.Point(504, 349);
            this.txtLastRange.Name = "txtLastRange";
            this.txtLastRange.ReadOnly = true;
            this.txtLastRange.Size = new System.Drawing.Size(62, 26);
            this.txtLastRange.TabIndex = 24;
            this.txtLastRange.Text = "0";
            this.txtLastRange.ValidationType = Utils.fcVTextBox.Vtype.Number;
            this.txtLastRange.ValueAsDouble = 0D;
            this.txtLastRange.ValueAsSpeed = 0;
            // 
            // lblLastRangeCaption
            // 
            this.lblLastRangeCaption.Location = new System.Drawing.Point(398, 345);
            this.lblLastRangeCaption.Name = "lblLastRangeCaption";
            this.lblLastRangeCaption.Size = new System.Drawing.Size(105, 30);
            this.lblLastRangeCaption.TabIndex = 23;
            this.lblLastRangeCaption.Text = "Last range:";
            this.lblLastRangeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitWarning
            // 
            this.lblUnitWarning.ForeColor = System.Drawing.Color.Red;
            this.lblUnitWarning.Location = new System.Drawing.Point(452, 281);
            this.lblUnitWarning.Name = "lblUnitWarning";
            this.lblUnitWarning.Size = new System.Drawing.Size(114, 30);
            this.lblUnitWarning.TabIndex = 25;
            this.lblUnitWarning.Text = "Unit Mismatch";
            this.lblUnitWarning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeatherCaption
            // 
            this.lblWeatherCaption.Location = new System.Drawing.Point(176, 145);
            this.lblWeatherCaption.Name = "lblWeatherCaption";
            this.lblWeatherCaption.Size = new System.Drawing.Size(163, 30);
            this.lblWeatherCaption.TabIndex = 26;
            this.lblWeatherCaption.Text = "Weather:";
            this.lblWeatherCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApproachingCaption
            // 
            this.cboApproachingCaption.FormattingEnabled = true;
            this.cboApproachingCaption.Location = new System.Drawing.Point(342, 180);
            this.cboApproachingCaption.Name = "cboApproachingCaption";
            this.cboApproachingCaption.Size = new System.Drawing.Size(225, 26);
            this.cboApproachingCaption.TabIndex = 29;
            // 
            // lblApproachingCaption
            // 
            this.lblApproachingCaption.Location = new System.Drawing.Point(176, 178);
            this.lblApproachingCaption.Name = "lblApproachingCaption";
            this.lblApproachingCaption.Size = new System.Drawing.Size(163, 30);
            this.lblApproachingCaption.TabIndex = 28;
            this.lblApproachingCaption.Text = "Approaching caption:";
            this.lblApproachingCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepartingCaption
            // 
            this.cboDepartingCaption.FormattingEnabled = true;
            this.cboDepartingCaption.Location = new System.Drawing.Point(342, 212);
            this.cboDepartingCaption.Name = "cboDepartingCaption";
            this.cboDepartingCaption.Size = new System.Drawing.Size(225, 26);
            this.cboDepartingCaption.TabIndex = 31;
            // 
            // lblDepartingCaption
            // 
            this.lblDepartingCaption.Location = new System.Drawing.Point(176, 210);
            this.lblDepartingCaption.Name = "lblDepartingCaption";
            this.lblDepartingCaption.Size = new System.Drawing.Size(163, 30);
            this.lblDepartingCaption.TabIndex = 30;
            this.lblDepartingCaption.Text = "Departing caption:";
            this.lblDepartingCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboWeather
            // 
            this.cboWeather.FormattingEnabled = true;
            this.cboWeather.Location = new System.Drawing.Point(342, 148);
            this.cboWeather.Name = "cboWeather";
            this.cboWeather.Size = new System.Drawing.Size(225, 26);
            this.cboWeather.TabIndex = 34;
            // 
            // ctlCollect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlCollect";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            this.SC.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFileNameCaption;
        private Utils.fcVTextBox txtFileName;
        private System.Windows.Forms.Label lblUnitsCaption;
        private Utils.fcVTextBox txtSpeedLimit;
        private System.Windows.Forms.Label lblSpeedLimitCaption;
        private Utils.fcVTextBox txtOperator;
        private System.Windows.Forms.Label lblOperatorCaption;
        private Utils.fcVTextBox txtLocation;
        private System.Windows.Forms.Label lblLocationCaption;
        private System.Windows.Forms.ComboBox cboUnits;
        private Utils.fcVTextBox txtLastSpeed;
        private System.Windows.Forms.Label lblLastSpeedCaption;
        private Utils.fcVTextBox txtCars;
        private System.Windows.Forms.Label lblCarsCaption;
        private Utils.fcBlueButton btnClose;
        private Utils.fcBlueButton btnStart;
        private System.Windows.Forms.Label lblDataCaption;
        private System.Windows.Forms.Label lblLastData;
        private Utils.fcBlueButton btnTest;
        private Utils.fcVTextBox txtLastRange;
        private System.Windows.Forms.Label lblLastRangeCaption;
        private System.Windows.Forms.Label lblUnitWarning;
        private System.Windows.Forms.Label lblWeatherCaption;
        private System.Windows.Forms.ComboBox cboDepartingCaption;
        private System.Windows.Forms.Label lblDepartingCaption;
        private System.Windows.Forms.ComboBox cboApproachingCaption;
        private System.Windows.Forms.Label lblApproachingCaption;
        private System.Windows.Forms.ComboBox cboWeather;
    }
}
