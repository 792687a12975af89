using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
namespace SpeedStatPC
{
	/// <summary>
	/// Main user interface form
	/// </summary>
	public class frmMainForm : System.Windows.Forms.Form
	{
		#region Constants

		/// <summary>
		/// The Windows registry key name for this process
		/// </summary>
		public const string REGKEYNAME = @"Software" + @"\" + @"CYVONEX\" + @"SpeedStatPC";

		/// <summary>
		/// The file suffix for stored timestamp files
		/// </summary>
		public const string FILE_SUFFIX = ".spb";

		/// <summary>
		/// error code for can't find serial number
		/// </summary>
		public const long errSERIAL_NUMBER = 10024700;

		#endregion

		#region Event delegates

		public frmMainForm frmMain;

		/// <summary>
		/// Reference to assembly we're running in. Use this to load embeded resources.
		/// </summary>
		public System.Reflection.Assembly Assy;

		/// <summary>
		/// Resource manager object allows language and culture appropriate resources
		/// </summary>
		public ResourceManager RM;

		/// <summary>
		/// For date and time display
		/// </summary>
		public CultureInfo CurrentCultureInfo;

		/// <summary>
		/// Globally unique ID generated on first run of this instance of app.
		/// </summary>
		public Guid guidCreated;

		/// <summary>
		/// Used to validate the GUID
		/// </summary>
		public int guidHash;

		/// <summary>
		/// ID for the Speed Stat product from the "sales" category
		/// </summary>
		public int ProductCode = 6;

		#endregion

		#region Laser data delegates

		/// <summary>
		/// Reference to the currently open data file.
		/// </summary>
		public SpeedStatFile cFile;

		/// <summary>
		/// contains the retrieved data string when the serial port raises the DataRecieved event
		/// </summary>
		public string sData;

		#endregion

		#region Control delegates

		/// <summary>
		/// Culture info constant for en-US
		/// </summary>
		public CultureInfo USA = new CultureInfo("en-US");

		/// <summary>
		/// Reference to the currently active control
		/// </summary>
		public ctlBaseControl CurrentControl;

		/// <summary>
		/// Reference to the previousy active control.
		/// </summary>
		public ctlBaseControl PreviousControl;

		/// <summary>
		/// Development aide
		/// </summary>
		public string strAppDirectory = Application.StartupPath;

		/// <summary>
		/// Desired output of speed data -- kph or mph -- user can change this after import.
		/// </summary>
		public bool bKph = false;

		/// <summary>
		/// Starting speed limit -- user can change after import.
		/// </summary>
		public int SpeedLimit = 55;

		/// <summary>
		/// Serial port we're connected to.
		/// </summary>
		public string CommPort = "COM1";

		/// <summary>
		/// When datareceived event fires, we must transition into the contextof the active control.
		/// </summary>
		public enum SerialReturnCode
		{
            /// <summary>
            /// transition to mainmenu (except when recording speeds)
            /// </summary>
            Main,

            /// <summary>
            /// transition into the committee control
            /// </summary>
            Default,

            /// <summary>
            /// transition into the collect control
            /// </summary>
            Collect
        };

		/// <summary>
		/// context code
		/// </summary>
		public frmMainForm.SerialReturnCode SerialReturn = frmMainForm.SerialReturnCode.Main;
		private System.ComponentModel.IContainer components;
        #endregion

        #region Control member declarations
        /// <summary>
        /// Which laser we're connected to.
        /// </summary>
        public clsLaserDescription LaserDescriptionSetting = new clsLaserDescription(clsLaserDescription.LaserTypeCode.UltraLyte,  Strings.LASER_ULTRALYTE, 9600);

		/// <summary>
		/// All available lasers.
		/// </summary>
		public List<clsLaserDescription> LaserDescriptions = new List<clsLaserDescription>();

		/// <summary>
		/// Serial number supplied by customer.
		/// </summary>
		public string LicenseKey = "";

		/// <summary>
		/// Name of last person to use software.
		/// </summary>
		public string Operator = "";

		/// <summary>
		/// directional filter holder for export/measurements/summary
		/// </summary>
		public int iSelectedDirectionIdx = 0;

		/// <summary>
		/// most labels on controls use this font, which they pick up during onpaint
		/// </summary>
		public System.Drawing.Font TextFont = new System.Drawing.Font("Tahoma", 11, FontStyle.Regular);

		/// <summary>
		/// all controls are invisible until they are needed.
		/// </summary>
		public ctlLicense License = new ctlLicense();

		/// <summary>
		/// reflects the condition of the system
		/// </summary>
		public ctlMainMenu MainMenu = new ctlMainMenu();

		/// <summary>
		/// most recently opened file
		/// </summary>
		public ctlSavedFiles SavedFiles = new ctlSavedFiles();

		/// <summary>
		/// the collection interface
		/// </summary>
		public ctlCollect Collect = new ctlCollect();

		/// <summary>
		/// direction filter is everywhere
		/// </summary>
		public ctlMeasurements Measurements = new ctlMeasurements();

		/// <summary>
		/// more direction filtering
		/// </summary>
		public ctlSummary Summary = new ctlSummary();

		/// <summary>
		/// last but certainly not least
		/// </summary>
		public ctlGraphs Graphs = new ctlGraphs();

        /// <summary>
        /// change serial port settings and laser type
        /// </summary>
        public ctlSerialSetup SerialSetup = new ctlSerialSetup();

        #endregion

        private System.Windows.Forms.Timer tmrSerial;
		private System.Windows.Forms.Timer tmrProgress;

		#region Control member declarations
		internal System.Windows.Forms.MenuStrip mnuMain;
		internal System.Windows.Forms.ToolStripMenuItem mnuFile;
		internal System.Windows.Forms.ToolStripMenuItem mnuCollect;
		internal System.Windows.Forms.ToolStripMenuItem mnuMenuMain;
		internal System.Windows.Forms.ToolStripMenuItem mnuMenuExit;
		internal System.Windows.Forms.ToolStripMenuItem mnuUtilities;
		private System.Windows.Forms.ToolStrip TS;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSerialSetup;
		private System.Windows.Forms.Panel MainPanel;
		internal System.Windows.Forms.ToolStripMenuItem mnuCommSettings;
		internal System.Windows.Forms.ToolStripMenuItem mnuUtilitiesVersion;
		private System.Windows.Forms.ToolStripButton tsbCollect;
		private System.IO.Ports.SerialPort mSerialPort;
		private System.Windows.Forms.ToolStripButton tsbSummary;
		private System.Windows.Forms.ToolStripButton tsbGraphs;
		private System.Windows.Forms.ToolStripButton tsbMeasurements;
		#endregion

		#region Control stuff

		/// <summary>
		/// ctor
		/// </summary>
		public frmMainForm()
		{
			// Registers this form with the error logger before anything else runs, so failures in
			// the rest of the constructor and in Load can already be logged through it.
			ErrorRecorder.frmMain = this;

			// initialize the resource manager; all localized resources can be found there.
			RM = new ResourceManager("SpeedStatPC2018.localstrings", Assembly.GetExecutingAssembly());

			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

			// add supported lasers
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruCam2, Strings.LASER_TRUCAM2, 115200));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruVision, Strings.LASER_TRUVISION, 115200));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruSpeedLR, Strings.LASER_TRUSPEEDLR, 115200));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruSpeedSE, Strings.LASER_TRUSPEEDSE, 115200));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruSpeedSX, Strings.LASER_TRUSPEEDSX, 4800));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.TruSpeedSXB, Strings.LASER_TRUSPEEDSXB, 115200));
			LaserDescriptions.Add(new clsLaserDescription(clsLaserDescription.LaserTypeCode.UltraLyte, Strings.LASER_ULTRALYTE, 9600));

			// set some control strings.  these need to be in size.
			mnuFile.Text = Strings.MNU_FILE;
			mnuMenuMain.Text = Strings.MNU_MAIN;
			mnuMenuExit.Text = Strings.MNU_EXIT;
			mnuUtilities.Text = Strings.MNU_UTILITIES;
			mnuCommSettings.Text = Strings.MNU_COMMSETTINGS;
			mnuUtilitiesVersion.Text = Strings.MNU_ABOUT;
		}

		/// <summary>
		/// create application constants, such configuration directory names, a global identifier, license key and last user.
		/// </summary>
		private void frmMainForm_Load(object sender, EventArgs e)
		{
			// Load all controls into the panel, with reference to this form.
			LoadControl(License);
			// Every view is added to the panel once, hidden, before any of them is activated.
			// ActivateControl only toggles visibility and never adds controls.
			LoadControl(MainMenu);
			LoadControl(SavedFiles);
			LoadControl(Collect);
			LoadControl(Measurements);
			LoadControl(Summary);
			LoadControl(Graphs);
			LoadControl(SerialSetup);

			// Settings must be loaded first, because the license check below reads LicenseKey and
			// the serial number is derived from guidHash, which both come from the registry.
			ReadAppSettings();

			// ValidateKey returns 0 only for a valid key. Codes 1, 2 and 3 all send the user to
			// the license view.
			if ( 0 == ValidateKey(LicenseKey) )
			{
				// create application directories, if needed
				// there may be a fatal error and control may not return
				ConfirmDirectories();

				cFile = new SpeedStatFile();
				cFile.ReadFile(@"493-sxb-2.ltiss", false);
				cFile.strWeather = "Partly cloudy";
				ActivateControl(Graphs);
			}
			else
			{
				// The license view is shown while no data directories are confirmed and no file is
				// open.
				ActivateControl(License);
			}
		}

		/// <summary>
		/// Add the control to the panel and set some control vars
		/// </summary>
		/// <param name="bc"></param>
		private void LoadControl(ctlBaseControl bc)
		{
			MainPanel.Controls.Add(bc);
			// Views are docked to the top and start hidden. ActivateControl later brings exactly
			// one to the front and shows it.
			bc.Dock = DockStyle.Top;
			bc.Visible = false;
			bc.frmMain = this;
			// Each view receives the data directory here instead of reading Program.SSDATADIR
			// itself.
			bc.SSDATADIR = Program.SSDATADIR;
		}

		/// <summary>
		/// Make a control visible
		/// </summary>
		/// <param name="ctl">control to activate/deactivate</param>
		public void ActivateControl(ctlBaseControl ctl)
		{
			// Leaving a view that holds an open link (SW) needs the user's consent. On Cancel the
			// method returns at once and the current view stays visible and active.
			if ( CurrentControl != null )
			{
				// Close connection to SpeedStat Laser
				if ( CurrentControl.SW != null )
				{
					if ( MessageBox.Show(Strings.QRY_STOPCOLLECTINGDATA, Strings.APP_TITLE, MessageBoxButtons.OKCancel) == DialogResult.OK )
					{
						// The collecting flag is cleared before the close, so a failed Close or
						// Dispose still leaves the view marked as no longer collecting. The
						// finally block always drops the reference.
						CurrentControl.bCollecting = false;
						try
						{
							CurrentControl.SW.Close();
							CurrentControl.SW.Dispose();
						}
						catch ( Exception )
						{
						}
						finally
						{
							CurrentControl.SW = null;
						}
					}
					else
						return;
				}
				CurrentControl.Visible = false;
			}
			// The outgoing view's SerialReturn is captured before CurrentControl changes, so the
			// form keeps the context of the view being left.
			if ( CurrentControl != null )
				SerialReturn = CurrentControl.SerialReturn;
			// A modal view is shown and initialised but never becomes CurrentControl, so serial
			// data and menu checks keep going to the view underneath.
			if ( !ctl.IsModal )
				CurrentControl = ctl;
			ctl.InitControl();
			ctl.BringToFront();
			ctl.Visible = true;
		}

		/// <summary>
		/// Create directories if needed.
		/// </summary>
		public void ConfirmDirectories()
		{
			if ( !Directory.Exists(Program.SSDATADIR) )
				Directory.CreateDirectory(Program.SSDATADIR);
			if ( !Directory.Exists(Program.SSREPORTDIR) )
				Directory.CreateDirectory(Program.SSREPORTDIR);
		}

		/// <summary>
		/// Software settings contained in HKEY_CURRENT_USER are collected at load
		/// </summary>
		public void ReadAppSettings()
		{
			DateTime dtCreated = Directory.GetCreationTimeUtc(strAppDirectory);
			DirectoryInfo parentDir = Directory.GetParent(strAppDirectory);
			DateTime dtParentDate = parentDir.CreationTimeUtc;
			RegistryKey subkey;

			// See if I can create/open the key (in case of a new user)
			if ( (subkey = Registry.CurrentUser.OpenSubKey(REGKEYNAME, true)) == null )
			{
				subkey = Registry.CurrentUser.CreateSubKey(REGKEYNAME);
			}
			// An empty "g" value marks the first run for this user. A new GUID and hash are
			// generated and the defaults are written back at once.
			string guidstr = Convert.ToString(subkey.GetValue("g", ""));
			// if guidstr length == 0, then the app hasn't been loaded yet

			if ( guidstr.Length == 0 )
			{
				CreateGUIDandHash(dtCreated, dtParentDate);
				// The key is closed before SaveAppSettings, which reopens it on its own.
				subkey.Close();
				// set some usable defaults
				bKph = false;
				SpeedLimit = 55;
				CommPort = "COM1";
				LaserDescriptionSetting.setStringForm(Strings.LASER_ULTRALYTE + "~9600");
				SaveAppSettings();
			}
			else
			{
				guidCreated = new Guid(guidstr);
				// Parse and ToInt32 throw on a malformed registry value. Nothing here catches
				// that, so the exception leaves Load.
				guidHash = Convert.ToInt32(subkey.GetValue("h", "0"));
				bKph = bool.Parse(subkey.GetValue("KPH", "false").ToString());
				SpeedLimit = int.Parse(subkey.GetValue("SpeedLimit", "55").ToString());
				CommPort = subkey.GetValue("CommPort", "COM1").ToString();
				// Accepts a bare port number as well, for example "3" becomes "COM3".
				if ( !CommPort.StartsWith("COM") )
					CommPort = "COM" + CommPort;
				LaserDescriptionSetting.setStringForm((string)subkey.GetValue("LD", Strings.LASER_ULTRALYTE + "~9600"));
				LicenseKey = subkey.GetValue("License", "").ToString();
				Operator = subkey.GetValue("Operator", "").ToString();
				subkey.Close();
			}
		}

		/// <summary>
		/// Generates a globally unique id and saves it to the registry
		/// based on two file creation dates and other info
		/// </summary>
		/// <param name="dtCreated">Application directory created time</param>
		/// <param name="dtParentDate">Parent (installer) created time</param>
		private void CreateGUIDandHash(DateTime dtCreated, DateTime dtParentDate)
		{
			bool bValidHash = false;
			byte[] bGUID;
			int iBadHashCounter = 0;       // no more than 12,000 positive hash tests

			while ( !bValidHash )
			{
				guidCreated = Guid.NewGuid();
				bGUID = guidCreated.ToByteArray();

				// Overwrites selected random GUID bytes with date parts of the two directories, so
				// part of the ID depends on this installation. Each part fits in a byte (seconds
				// 0-59, hours 0-23, months 1-12, day of week 0-6).
				bGUID[0] = Convert.ToByte(dtCreated.Second);
				bGUID[3] = Convert.ToByte(dtCreated.Minute);
				bGUID[5] = Convert.ToByte(dtCreated.Hour);
				bGUID[7] = Convert.ToByte(dtCreated.DayOfWeek);
				bGUID[9] = Convert.ToByte(dtCreated.Month);
				bGUID[11] = Convert.ToByte(dtParentDate.Month);
				bGUID[13] = Convert.ToByte(dtParentDate.DayOfWeek);

				guidCreated = new Guid(bGUID);
				// Only a positive hash is accepted. It becomes the hex serial number, and a
				// negative value would format as eight hex digits with a leading bit set. A new
				// random GUID is drawn until the hash is positive.
				guidHash = guidCreated.GetHashCode();
				bValidHash = guidHash > 0;
				iBadHashCounter++;
				if ( iBadHashCounter > 12000 )
				{
					// this is an edge condition that is unlikely to be reached
					MessageBox.Show("Fatal license generation error. Contact CYVONEX support.", "SpeedStat");
					Application.Exit();
				}
			}
		}

		/// <summary>
		/// Software settings contained in HKEY_CURRENT_USER are saved at program close
		/// </summary>
		public void SaveAppSettings()
		{
			// This relies on ReadAppSettings having created the key already; OpenSubKey returns
			// null otherwise. Values are written with the en-US culture so the parsing in
			// ReadAppSettings reads them back the same way.
			RegistryKey subkey = Registry.CurrentUser.OpenSubKey(REGKEYNAME, true);

			subkey.SetValue("KPH", bKph.ToString(Program.USA));
			subkey.SetValue("SpeedLimit", SpeedLimit.ToString(Program.USA));
			subkey.SetValue("CommPort", CommPort.ToString(Program.USA));
			subkey.SetValue("LD", LaserDescriptionSetting.getStringForm());
			subkey.SetValue("License", LicenseKey);
			subkey.SetValue("Operator", Operator);
			subkey.SetValue("g", guidCreated.ToString());
			subkey.SetValue("h", guidHash.ToString());
			subkey.Close();
		}

		/// <summary>
		/// Tests a license key for validity for this workstation
		/// </summary>
		/// <param name="Key"></param>
		/// <returns>0 if OK, 1 if not OK</returns>
		public int ValidateKey(string Key)
		{
			// The key layout is: leading characters, then the code characters at every other
			// position starting at index 4, and two checksum characters at the end.
			int i = 3;      // skip the version char
			string strCode = "";
			Int64 lCode;
			long lSerial = SerialNumber();
			string strSerial = SerialNumberString();

			// Six characters is the smallest length that leaves room for the prefix and the
			// two-character checksum.
			if ( Key.Length < 6 )   // bad length
				return 1;

			// assure checksum is OK
			if ( CalcChecksum(Key.Substring(0, Key.Length - 2)) != Key.Substring(Key.Length - 2) )
				return 2;

			// okay, now compare the geek -- 12 chars int64 -- against our generated code
			while ( IsNumericChar(Key[i]) && i < Key.Length )
			{
				// Pre-increments i, so this takes the character after each digit and then skips
				// one. With "ABC1F2E3..." at index 3 onward it collects "F" and "E" while the
				// examined positions hold digits.
				strCode += Key.Substring(++i, 1);
				i++;
			}
			// hmm, I can't actually use Interger.Parse on the whole value because 12-digit hex can be bigger than max integer -- so I have to subtract before converting to integer
			lCode = Convert.ToInt64(strCode, 16) - 6;     // 6 because the int32 is struck every 4 bytes and there are 3 of them
			lCode /= 2;                                   // because every key hex is composed of two characters
			// comparison time
			if ( lCode != lSerial )
				return 3;
			else
				return 0;           // YEAH!
		}

		/// <summary>
		/// Predicate for char values [0-9]
		/// </summary>
		/// <param name="chr"></param>
		/// <returns>True if char is 0, 1, ..., 9</returns>
		private bool IsNumericChar(char chr)
		{
			return (chr >= '0' && chr <= '9');
		}

		/// <summary>
		/// Predicate for string values with all chars [0-9]
		/// </summary>
		/// <param name="data">String to test</param>
		/// <returns>True if all chars in the string are 0, 1, ..., 9</returns>
		private bool IsNumericString(string data)
		{
			for ( int i = 0; i < data.Length; i++ )
				if ( !IsNumericChar(data[i]) )
					return false;
			return true;
		}

		/// <summary>
		/// Returns numeric serial number for ne license keys
		/// </summary>
		/// <returns>Numeric serial number for new license keys</returns>
		public Int64 SerialNumber()
		{
			// Builds the decimal serial number that license keys encode from the digits of the hex
			// serial string.
			char chr;
			Int64 lRetValue;
			string strNumber = "";

			try
			{
				string strSerial = SerialNumberString();

				// Hex letters are dropped, not converted. For example, "1A2B3C" plus checksum "0F"
				// gives "12330". If no digit is left, ToInt64 throws and the fallback error code
				// is returned instead.
				for ( int i = 0; i < strSerial.Length; i++ )
				{
					chr = strSerial[i];
					if ( chr >= '0' && chr <= '9' )
						strNumber += chr;
				}
				lRetValue = Convert.ToInt64(strNumber);
			}
			catch
			{
				MessageBox.Show(this, "SNE", Strings.APP_TITLE, MessageBoxButtons.OK);
				lRetValue = errSERIAL_NUMBER;
			}
			return lRetValue;
		}

		/// <summary>
		/// Serial number with checksum
		/// </summary>
		/// <returns>String form serial number on license keys</returns>
		public string SerialNumberString()
		{
			// The hash is always positive here, so this is at most 8 uppercase hex digits,
			// followed by the 2 checksum characters.
			string strSerial = guidHash.ToString("X");
			strSerial += CalcChecksum(strSerial);
			return strSerial;
		}

		/// <summary>
		/// Checksum calculator
		/// </summary>
		/// <param name="strInput"></param>
		/// <returns>2 digit xor of the characters of the input</returns>
		private string CalcChecksum(string strInput)
		{
			// XOR of character codes. For ASCII input the result stays below 128, so it always
			// fits in two hex digits. For example, "AB" gives 0x41 ^ 0x42 = 0x03, which becomes
			// "03".
			int iChecksum = 0;
			for ( int i = 0; i < strInput.Length; i++ )
				iChecksum ^= Convert.ToInt16(strInput[i]);

			string strCH = iChecksum.ToString("X");
			// Pads to two characters so the checksum always occupies exactly the last two
			// characters of a key.
			if ( strCH.Length == 1 )
				strCH = "0" + strCH;
			return strCH;
		}

		/// <summary>
		/// Opens the I/O stream with the specified device name and laser info
		/// </summary>
		/// <param name="commPort"></param>
		/// <param name="laserDescription"></param>
		public void OpenIO(string commPort, clsLaserDescription laserDescription)    // used by user interface
		{
			if ( mSerialPort.IsOpen )
			{
				mSerialPort.DiscardInBuffer();
			}
			// The port is reconfigured on the UI thread, so that the message boxes below have a
			// proper owner.
			this.Invoke(new MethodInvoker(delegate
			{
				try {
					mSerialPort.Close();
				}
				catch ( Exception ) {
				}
				try
				{
					// Open it!
					mSerialPort.PortName = commPort;
					// Parity and stop bits are fixed for all models; only the baud rate comes from
					// the laser description.
					mSerialPort.BaudRate = laserDescription.BaudRate;
					mSerialPort.Parity = Parity.None;
					mSerialPort.StopBits = StopBits.One;
					mSerialPort.ReadTimeout = 500;
					mSerialPort.Open();
					// The port and laser choice are stored and persisted only after Open
					// succeeds, so a failed attempt leaves the previous settings in place.
					CommPort = commPort;
					LaserDescriptionSetting = laserDescription;
					SaveAppSettings();
				}
				catch ( Exception exOp )
				{
					ErrorRecorder.LogError(exOp, "frmMain::OpenIO attempting to open " + commPort);
					MessageBox.Show(this, string.Format(Strings.ERR_SERIALPORTNOTAVAILABLE, commPort), Strings.APP_TITLE);
					try
					{
						mSerialPort.Close();
					}
					catch ( Exception ex )
					{
						ErrorRecorder.LogError(ex, "frmMain::OpenIO attempting to close in catchblock");
					}
				}
			}));
		}

		/// <summary>
		/// Routes data to the control by way of its view
		/// </summary>
		/// <param name="sender">Serial port</param>
		/// <param name="e">Serial port event arguments</param>
		private void mSerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// DataReceived runs on a worker thread. The pause lets the rest of a laser
			// transmission arrive, so that one ReadExisting returns the whole message.
			Thread.Sleep(500);
			// sData is replaced, not appended, on every event. The active view must consume it
			// inside ProcessLaserData.
			string data = mSerialPort.ReadExisting();
			// BeginInvoke queues the chunk without waiting, so a port closed on the UI thread
			// never waits on this handler; the queue keeps the chunks in order.
			this.BeginInvoke(new MethodInvoker(delegate()
			{
				sData = data;
				CurrentControl.ProcessLaserData();
			}));
		}

		/// <summary>
		/// Data receive error handler routes the error to the logger
		/// </summary>
		/// <param name="sender">Serial port</param>
		/// <param name="e">Error info</param>
		private void mSerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			ErrorRecorder.LogInfo("frmMain::mSerialPort_ErrorReceived", e.ToString());
		}

		/// <summary>
		/// if collection is open, gaurd against certain disocnnect states
		/// </summary>
		public void EnableMenus()
		{
			mnuMain.Enabled = true;
			mnuCollect.Enabled = true;
			mnuMenuMain.Enabled = true;
			mnuMenuExit.Enabled = true;
			mnuUtilities.Enabled = true;
			TS.Enabled = true;
		}

		/// <summary>
		/// disable menus when collection disconnected
		/// </summary>
		public void DisableMenus()
		{
			mnuMain.Enabled = true;
			mnuCollect.Enabled = false;
			mnuMenuMain.Enabled = false;
			mnuMenuExit.Enabled = true;
			mnuUtilities.Enabled = false;
			TS.Enabled = false;
		}

		/// <summary>
		/// get reference to the collect control from the menu
		/// </summary>
		public void mnuCollect_Click(object sender, System.EventArgs e)
		{
			// New collection is refused while the current view is recording. Otherwise a fresh
			// file would replace the one being filled.
			if ( CurrentControl.bCollecting )
				return;

			// A new empty file is created before the collect view is shown, so its InitControl
			// sees the new file.
			cFile = new SpeedStatFile();
			ActivateControl(Collect);
		}

		/// <summary>
		/// get reference to main menu from the menu
		/// </summary>
		private void mnuMenuMain_Click(object sender, System.EventArgs e)
		{
			if ( !CurrentControl.bCollecting )
				ActivateControl(MainMenu);
		}

		/// <summary>
		/// get reference to serial settings control from the menu
		/// </summary>
		private void mnuCommSettings_Click(object sender, System.EventArgs e)
		{
			ActivateControl(SerialSetup);
		}

		/// <summary>
		/// show the modal developer information dialog box
		/// </summary>
		private void mnuUtilitiesVersion_Click(object sender, System.EventArgs e)
		{
			frmVersion frmVers = new frmVersion();
			frmVers.ShowDialog();
			frmVers.Dispose();
		}

		/// <summary>
		/// request to close the program
		/// </summary>
		public void mnuMenuExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Start new collection
		/// </summary>
		private void tsbCollect_Click(object sender, EventArgs e)
		{
			if ( CurrentControl.bCollecting )
				return;

			cFile = new SpeedStatFile();
			ActivateControl(Collect);
		}

		/// <summary>
		/// Open last file
		/// </summary>
		public void tsbOpen_Click(object sender, EventArgs e)
		{
			// Lists the stored survey files; with none, the saved-files view is not opened at all.
			if ( SpeedStatFile.SpeedStatFiles(Program.SSDATADIR).Count == 0 )
			{
				MessageBox.Show(Strings.ERR_NOFILESSTORED, Strings.APP_TITLE);
			}
			else
				ActivateControl(SavedFiles);
		}

		/// <summary>
		/// switch directly to measurements
		/// </summary>
		private void tsbMeasurements_Click(object sender, EventArgs e)
		{
			// The measurements, summary and graphs views all need an open file. Without one, these
			// buttons do nothing.
			if ( cFile != null )
				ActivateControl(Measurements);
		}

		/// <summary>
		/// switch directly to summary
		/// </summary>
		private void tsbSummary_Click(object sender, EventArgs e)
		{
			if ( cFile != null )
				ActivateControl(Summary);
		}

		/// <summary>
		/// switch directly to graphs
		/// </summary>
		private void tsbGraphs_Click(object sender, EventArgs e)
		{
			if ( cFile != null )
				ActivateControl(Graphs);
		}

		/// <summary>
		/// work on the serial settings
		/// </summary>
		private void tsbSerialSetup_Click(object sender, EventArgs e)
		{
			ActivateControl(SerialSetup);
		}

		/// <summary>
		/// save the setting and close the file
		/// </summary>
		private void frmMainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Settings are also written on close, so changes made during the session (units,
			// limit, operator) persist.
			SaveAppSettings();
		}

		/// <summary>
		/// caption for the selected direction filter
		/// </summary>
		/// <returns></returns>
		public string DirectionText()
		{
			// 1 is approaching, 2 is departing; 0 and any other index mean all vehicles.
			switch ( iSelectedDirectionIdx )
			{
				case 1: return cFile.strApproachingCaption;
				case 2: return cFile.strDepartingCaption;
				default: return Strings.OPT_ALLVEHICLES;
			}
		}

		/// <summary>
		/// IDE generated
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// IDE genned
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainForm));
            this.tmrSerial = new System.Windows.Forms.Timer(this.components);
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCollect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenuMain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtilitiesVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.TS = new System.Windows.Forms.ToolStrip();
            this.tsbCollect = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSummary = new System.Windows.Forms.ToolStripButton();
            this.tsbMeasurements = new System.Windows.Forms.ToolStripButton();
            this.tsbGraphs = new System.Windows.Forms.ToolStripButton();
            this.tsbSerialSetup = new System.Windows.Forms.ToolStripButton();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.mSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.mnuMain.SuspendLayout();
            this.TS.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuUtilities});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(904, 24);
            this.mnuMain.TabIndex = 3;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCollect,
            this.mnuMenuMain,
            this.mnuMenuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuCollect
            // 
            this.mnuCollect.Name = "mnuCollect";
            this.mnuCollect.Size = new System.Drawing.Size(135, 22);
            this.mnuCollect.Text = "Collect";
            this.mnuCollect.Click += new System.EventHandler(this.mnuCollect_Click);
            // 
            // mnuMenuMain
            // 
            this.mnuMenuMain.Name = "mnuMenuMain";
            this.mnuMenuMain.Size = new System.Drawing.Size(135, 22);
            this.mnuMenuMain.Text = "Main Menu";
            this.mnuMenuMain.Click += new System.EventHandler(this.mnuMenuMain_Click);
            // 
            // mnuMenuExit
            // 
            this.mnuMenuExit.Name = "mnuMenuExit";
            this.mnuMenuExit.Size = new System.Drawing.Size(135, 22);
            this.mnuMenuExit.Text = "Exit";
            this.mnuMenuExit.Click += new System.EventHandler(this.mnuMenuExit_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCommSettings,
            this.mnuUtilitiesVersion});
            this.mnuUtilities.Name = "mnuUtilities";
            this.mnuUtilities.Size = new System.Drawing.Size(58, 20);
            this.mnuUtilities.Text = "Utilities";
            // 
            // mnuCommSettings
            // 
            this.mnuCommSettings.Name = "mnuCommSettings";
            this.mnuCommSettings.Size = new System.Drawing.Size(162, 22);
            this.mnuCommSettings.Text = "Comm Settings";
            this.mnuCommSettings.Click += new System.EventHandler(this.mnuCommSettings_Click);
            // 
            // mnuUtilitiesVersion
            // 
            this.mnuUtilitiesVersion.Name = "mnuUtilitiesVersion";
            this.mnuUtilitiesVersion.Size = new System.Drawing.Size(162, 22);
            this.mnuUtilitiesVersion.Text = "About SpeedStat";
            this.mnuUtilitiesVersion.Click += new System.EventHandler(this.mnuUtilitiesVersion_Click);
            // 
            // TS
            // 
            this.TS.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.TS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCollect,
            this.tsbOpen,
            this.tsbSummary,
            this.tsbMeasurements,
            this.tsbGraphs,
            this.tsbSerialSetup});
            this.TS.Location = new System.Drawing.Point(0, 24);
            this.TS.Name = "TS";
            this.TS.Size = new System.Drawing.Size(904, 39);
            this.TS.TabIndex = 1;
            this.TS.Text = "toolStrip1";
            // 
            // tsbCollect
            // 
            this.tsbCollect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCollect.Image = ((System.Drawing.Image)(resources.GetObject("tsbCollect.Image")));
            this.tsbCollect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCollect.Name = "tsbCollect";
            this.tsbCollect.Size = new System.Drawing.Size(36, 36);
            this.tsbCollect.Text = "Start New File";
            this.tsbCollect.Click += new System.EventHandler(this.tsbCollect_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(36, 36);
            this.tsbOpen.Text = "Open File";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSummary
            // 
            this.tsbSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbSummary.Image")));
            this.tsbSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSummary.Name = "tsbSummary";
            this.tsbSummary.Size = new System.Drawing.Size(36, 36);
            this.tsbSummary.Text = "Summary";
            this.tsbSummary.Click += new System.EventHandler(this.tsbSummary_Click);
            // 
            // tsbMeasurements
            // 
            this.tsbMeasurements.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMeasurements.Image = ((System.Drawing.Image)(resources.GetObject("tsbMeasurements.Image")));
            this.tsbMeasurements.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMeasurements.Name = "tsbMeasurements";
            this.tsbMeasurements.Size = new System.Drawing.Size(36, 36);
            this.tsbMeasurements.Text = "Measurements";
            this.tsbMeasurements.Click += new System.EventHandler(this.tsbMeasurements_Click);
            // 
            // tsbGraphs
            // 
            this.tsbGraphs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGraphs.Image = ((System.Drawing.Image)(resources.GetObject("tsbGraphs.Image")));
            this.tsbGraphs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGraphs.Name = "tsbGraphs";
            this.tsbGraphs.Size = new System.Drawing.Size(36, 36);
            this.tsbGraphs.Text = "Graphs";
            this.tsbGraphs.Click += new System.EventHandler(this.tsbGraphs_Click);
            // 
            // tsbSerialSetup
            // 
            this.tsbSerialSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSerialSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsbSerialSetup.Image")));
            this.tsbSerialSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSerialSetup.Name = "tsbSerialSetup";
            this.tsbSerialSetup.Size = new System.Drawing.Size(36, 36);
            this.tsbSerialSetup.Text = "Serial Setup";
            this.tsbSerialSetup.Click += new System.EventHandler(this.tsbSerialSetup_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 63);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(904, 614);
            this.MainPanel.TabIndex = 2;
            // 
            // mSerialPort
            // 
            this.mSerialPort.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.mSerialPort_ErrorReceived);
            this.mSerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.mSerialPort_DataReceived);
            // 
            // frmMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 677);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.TS);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(584, 530);
            this.Name = "frmMainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpeedStat";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainForm_FormClosing);
            this.Load += new System.EventHandler(this.frmMainForm_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.TS.ResumeLayout(false);
            this.TS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
