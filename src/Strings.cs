/*
 * Loads the program's user-visible text from resx-format XML files next to the executable, then
 * copies the entries into public static string fields. LoadStrings chooses the most specific file
 * for the current culture, falling back to the base file. It reads the key and text of each data
 * element into dct, then fills the fields it lists by calling fpS with each field's own name as
 * the key. fpS reads dct, so LoadStrings has to run before any lookup; until then dct and the
 * fields are null. A missing base file, a duplicate key or a missing key is reported with a
 * message box rather than an exception.
 */
namespace SpeedStatPC
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Xml;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// Holds only static state, so one loaded table and one set of strings is shared by the whole
	/// program, and a second successful LoadStrings call overwrites both.
	/// </summary>
	public static class Strings
	{
		/// <summary>
		/// Each field below starts out null and is set by LoadStrings from the entry whose key
		/// equals the field's name; if the base file is missing, the fields keep whatever value
		/// they had before.
		/// </summary>
		public static string APP_TITLE;
		public static string BTN_ADDDATA;
		public static string BTN_APPLYFILTERSTOSUMMARY;
		public static string BTN_CANCEL;
		public static string BTN_CLOSE;
		public static string BTN_COLLECT;
		public static string BTN_CONTINUE;
		public static string BTN_DELETE;
		public static string BTN_DONE;
		public static string BTN_EXIT;
		public static string BTN_MAINMENU;
		public static string BTN_NEXT;
		public static string BTN_OK;
		public static string BTN_OPEN;
		public static string BTN_PRINT;
		public static string BTN_PRINTREPORT;
		public static string BTN_SAVE;
		public static string BTN_SAVEDFILES;
		public static string BTN_SAVEREPORT;
		public static string BTN_SETSYSTEMTIME;
		public static string BTN_START;
		public static string BTN_STOP;
		public static string BTN_STORE;
		public static string CAP_APPROACHINGCAPTION;
		public static string CAP_AREYOUSURE;	
		public static string CAP_AVGSPEED;			   
		public static string CAP_COLLECTSPEEDDATA;
		public static string CAP_COMMPORT;
		public static string CAP_DATACOLLECTION;
		public static string CAP_DATE;
		public static string CAP_DATEANDTIMEFILTER;
		public static string CAP_DELETE;
		public static string CAP_DELETEFILE;
		public static string CAP_DEPARTINGCAPTION;
		public static string CAP_DIRECTIONFILTER;
		public static string CAP_ENTERLICENSEKEY;
		public static string CAP_EXIT;
		public static string CAP_FILE;
		public static string CAP_FILENAME;
		public static string CAP_FILTEREDSUMMARY;
		public static string CAP_GRAPHICSSIZE;
		public static string CAP_HIGH;
		public static string CAP_HIGHESTSPEED;
		public static string CAP_INPUT;
		public static string CAP_LASERDATA;
		public static string CAP_LASTSPEED;
		public static string CAP_LASTDATA;
		public static string CAP_LOCATION;
		public static string CAP_LOW;  
		public static string CAP_LOWESTSPEED;
		public static string CAP_MEASUREMENTS;
		public static string CAP_NUMBEROFVEHICLES;
		public static string CAP_OPENOLDFILE;
		public static string CAP_OPERATOR;
		public static string CAP_OPTIONSETTINGS;
		public static string CAP_PACESPEED;
		public static string CAP_POSTEDSPEEDLIMIT;
		public static string CAP_REPORTFILE;
		public static string CAP_REPORTFORMAT;
		public static string CAP_REPORTTYPE;
		public static string CAP_SAVEGRAPH;
		public static string CAP_SELECTSERIALPORT;
		public static string CAP_SPEEDFILTER;
		public static string CAP_SPEEDLIMIT;
		public static string CAP_START;
		public static string CAP_SUMMARY;
		public static string CAP_SYSTEMTIME;
		public static string CAP_TIMESETTINGS;
		public static string CAP_TO;
		public static string CAP_TYPEORSELECTITEM;
		public static string CAP_UNITS;
		public static string CAP_WEATHER;
				
		/// <summary>
		/// The grouped fields that follow are filled the same way as the ones above; the blank
		/// lines only group them by name prefix.
		/// </summary>
		public static string DIR_APPROACHING;
		public static string DIR_DEPARTING;
		public static string DIR_EASTBOUND;
		public static string DIR_NORTHBOUND;
		public static string DIR_SOUTHBOUND;
		public static string DIR_WESTBOUND;

		public static string ERR_CORRUPTDATAFILE;
		public static string ERR_DUPLICATEFILENAME;
		public static string ERR_INVALIDFILENAME;
		public static string ERR_INVALIDKEY;
		public static string ERR_INVALIDSPEEDFILTER;
		public static string ERR_NOFILESSTORED;
		public static string ERR_NOVEHICLESRECORDED;
		public static string ERR_SERIALPORTNOTAVAILABLE;
		public static string ERR_STARTTIMEAFTERENDTIME;
		public static string ERR_UNITMISMATCH;
		public static string LASER_TRUVISION;
		public static string LASER_TRUCAM2;
		public static string LASER_TRUSPEEDLR;
		public static string LASER_TRUSPEEDSE;
		public static string LASER_TRUSPEEDSX;
		public static string LASER_TRUSPEEDSXB;
		public static string LASER_ULTRALYTE;
		public static string MNU_15;
		public static string MNU_30;
		public static string MNU_60;
		public static string MNU_ABOUT;
		public static string MNU_APPROACHING;
		public static string MNU_BOTH;
		public static string MNU_COLLECT;
		public static string MNU_COMMSETTINGS;
		public static string MNU_CUMULATIVE;
		public static string MNU_DEPARTING;
		public static string MNU_EXIT;
		public static string MNU_FILE;
		public static string MNU_GRAPHS;
		public static string MNU_MAIN;
		public static string MNU_NORMAL;
		public static string MNU_OPTIONS;
		public static string MNU_PERCENTILES;
		public static string MNU_PRINT;
		public static string MNU_PRINTERSETUP;
		public static string MNU_PROJECTSUMMARY;
		public static string MNU_REPORTS;
		public static string MNU_SUMMARY;
		public static string MNU_UTILITIES;
		public static string OPT_ALLFORMATS;			 
		public static string OPT_ALLVEHICLES;
		public static string OPT_KPH;
		public static string OPT_LARGEBITMAP;			  
		public static string OPT_MPH;
		public static string OPT_SMALLBITMAP;
		public static string OPT_SPREADSHEETREPORT;
		public static string OPT_TEXTREPORT;
		public static string QRY_DELETEFILE;
		public static string QRY_DELETERECORD;
		public static string QRY_OVERWRITEFILE;
		public static string QRY_QUESTIONMARK;
		public static string QRY_STOPCOLLECTINGDATA;
		public static string SUF_15MIN;
		public static string SUF_30MIN;
		public static string SUF_60MIN;
		public static string SUF_CUMULATIVE;
		public static string SUF_NORMAL;
		public static string SUF_SUMMARY;
		public static string TXT_15THPERCENTILE;
		public static string TXT_50THPERCENTILE;
		public static string TXT_85THPERCENTILE;
		public static string TXT_95THPERCENTILE;
		public static string TXT_APPROACHING;
		public static string TXT_AVERAGESPEED;
		public static string TXT_COUNT;
		public static string TXT_CREATED;
		public static string TXT_CUMPERCENT;
		public static string TXT_DATE;
		public static string TXT_DAYSLEFT;
		public static string TXT_DEMO;
		public static string TXT_DEPARTING;
		public static string TXT_DIRECTIONFILTER;
		public static string TXT_DISTANCE;
		public static string TXT_DISTRIBUTION;
		public static string TXT_DISTRIBUTIONGRAPHS;
		public static string TXT_EQUALS;
		public static string TXT_FILE;
		public static string TXT_FILTEREDINTERVALREPORT;
		public static string TXT_FILTEREDPROJECTSUMMARY;
		public static string TXT_FILTERSETTINGS;
		public static string TXT_GRAPHSAVED;
		public static string TXT_HIGHESTRECORDEDSPEED;
		public static string TXT_HIGHESTSPEED;
		public static string TXT_INTERVALREPORT;
		public static string TXT_LOCATION;
		public static string TXT_LOWESTRECORDEDSPEED;
		public static string TXT_LOWESTSPEED;
		public static string TXT_MEASUREMENTS;
		public static string TXT_MINUTEINTERVALS;
		public static string TXT_NONE;
		public static string TXT_OPERATOR;
		public static string TXT_PACESPEED;
		public static string TXT_PAGE;
		public static string TXT_PERCENT;
		public static string TXT_PERCENTINPACESPEED;
		public static string TXT_PERCENTOVERPACESPEED;
		public static string TXT_PERCENTUNDERPACESPEED;
		public static string TXT_PRINTINGDISTRIBUTIONGRAPHS;
		public static string TXT_PRINTINGINTERVALREPORT;
		public static string TXT_PROJECTSUMMARY;
		public static string TXT_REPORTSAVED;
		public static string TXT_SPEED;
		public static string TXT_SPEEDFILTER;
		public static string TXT_SPEEDLIMIT;
		public static string TXT_TIMEFILTER;
		public static string TXT_TO;
		public static string TXT_TOTAL;
		public static string TXT_TOTALS;
		public static string TXT_TOTALVEHICLESINFILE;
		public static string TXT_TOTALVEHICLESINREPORT;
		public static string TXT_VEHICLES;
		public static string TXT_VERSION;
		public static string TXT_WEATHER;
		public static string WEATHER_CLEAR;
		public static string WEATHER_CLOUDY;
		public static string WEATHER_FOGGY;
		public static string WEATHER_FREEZINGFOG;
		public static string WEATHER_HEAVYRAIN;
		public static string WEATHER_LIGHTRAIN;
		public static string WEATHER_MOSTLYCLOUDY;
		public static string WEATHER_OVERCAST;
		public static string WEATHER_PARTLYCLOUDY;
		public static string WEATHER_PARTLYSUNNY;
		public static string WEATHER_SNOWING;
		public static string WEATHER_SNOWFLURRIES;

		/// <summary>
		/// Maps each key read from the chosen file to its text. It is replaced by a new table on
		/// every successful LoadStrings call. It stays null if the base file was missing on the
		/// first call, and fpS then fails on its first lookup.
		/// </summary>
		public static Hashtable dct;    

		/// <summary>
		/// Returns the text stored under strKey, converted with Convert.ToString. An unknown key
		/// does not throw: the user sees a message box naming the key, and the caller gets a fixed
		/// placeholder, so the missing text shows up visibly in the UI instead of as null. Keys are
		/// matched exactly, including case, because the table is a default Hashtable.
		/// </summary>
		public static string fpS(string strKey)
		{
			// Starts empty, but both branches below overwrite it, so the empty value is never
			// returned.
			string strRet = "";

			if (dct.ContainsKey(strKey))
			{
				strRet = Convert.ToString(dct[strKey]);
			}
			else
			{
				// This box appears once per missing key, so a file that lacks many entries
				// produces a long series of boxes during LoadStrings.
				MessageBox.Show("Missing Msg:\n" + strKey);
				// The placeholder, rather than null, keeps later string concatenation and control
				// text assignment from receiving a null value.
				strRet = "****";
			}

			return strRet;

		}

		/// <summary>
		/// Chooses the language file, parses it into dct, then assigns every listed field. The base
		/// file must exist even when a culture file would be used; otherwise nothing is loaded and
		/// the method returns after showing a box. A culture file replaces the base file entirely
		/// and is not merged with it, so any key missing from it falls through to fpS's
		/// placeholder.
		/// </summary>
		public static void LoadStrings()
		{
			// Captured once, so the culture of the calling thread at this moment decides which
			// file is read.
			CultureInfo ci = CultureInfo.CurrentCulture;

			// grab current app directory
			string strCD = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// Strips exactly the six characters of the prefix, so "file:\C:\App" becomes "C:\App";
			// a plain path such as "C:\App" passes through unchanged.
			if (strCD.StartsWith(@"file:\"))
				strCD = strCD.Substring(6);

			// The path is built with a backslash separator, so the files are looked for directly
			// in the executable's directory.
			string fn = strCD + @"\localstrings.resx";

			// Only the base file's existence is checked here; without it, dct and the fields are
			// left untouched and no exception is raised.
			if (!System.IO.File.Exists(fn))
			{
				MessageBox.Show("File localstrings.resx missing", "FATAL ERROR");
			}
			else
			{
				// First choice is the full culture name, for example "de-DE" gives
				// localstrings.de-DE.resx in the same directory.
				string fn2 = strCD + @"\localstrings." + ci.Name + @".resx";

				if (System.IO.File.Exists(fn2))
				{
					fn = fn2;
				}
				else
				{
					// Second choice is the first two characters of the culture name, so "de-DE"
					// (length 5) tries localstrings.de.resx. A two-character name such as "de"
					// skips this step, because the first attempt already used that name.
					if (ci.Name.Length > 2)
					{
						fn2 = strCD + @"\localstrings." + ci.Name.Substring(0, 2) + @".resx";

						if (System.IO.File.Exists(fn2))
						{
							fn = fn2;
						}
					}
				}

				// A fresh table is created only after a file has been chosen, so entries from an
				// earlier load never mix with this one.
				dct = new Hashtable();

				XmlTextReader rdr = new XmlTextReader(fn);
				// With no resolver, references to external resources in the file are not fetched
				// while it is read.
				rdr.XmlResolver = null;

				string msgKey = "";
				string msgValue = "";

				// Reads node by node until the end of the file; any XML error thrown here leaves
				// dct partly filled and the fields not yet assigned.
				while (rdr.Read())
				{
					// Skips whitespace, comments and other non-content nodes so the element test
					// below sees the next real node.
					rdr.MoveToContent();

					// Only start elements are examined; text, end tags and other node types fall
					// through to the next Read.
					if (rdr.NodeType == XmlNodeType.Element)
					{
						// Only elements named exactly "data" become entries; every other element
						// is ignored.
						if (rdr.Name == "data")
						{
							// The key is taken from the element's first attribute, whatever its
							// name, so each data element must list its name attribute first or a
							// wrong value becomes the key.
							rdr.MoveToNextAttribute();
							msgKey = rdr.Value;
							// msgValue is reassigned three times in a row. The text stored below
							// is what the final ReadString returns; the earlier two assignments
							// are overwritten.
							msgValue = rdr.ReadString(); // get the value node and move to it..
							msgValue = rdr.Value; // get the actual value text..
							msgValue = rdr.ReadString(); // move to the closing tag

							// The first occurrence of a key wins; each later copy is dropped after
							// a message box names it.
							if (!dct.ContainsKey(msgKey))
								dct.Add(msgKey, msgValue);
							else
								MessageBox.Show("Duplicate message:\r\n" + msgKey);

							// Reset so nothing from this element carries over to the next one.
							msgKey = "";
							msgValue = "";
						}
					}
				}
				// Closes the file before the fields are filled, which only read from dct.
				rdr.Close();

				// Each assignment looks up the key spelled like the field itself. They run in the
				// order written, so the message boxes for missing keys appear in this order.
				APP_TITLE = fpS("APP_TITLE");
				BTN_ADDDATA = fpS("BTN_ADDDATA");
				BTN_APPLYFILTERSTOSUMMARY = fpS("BTN_APPLYFILTERSTOSUMMARY");
				BTN_CANCEL = fpS("BTN_CANCEL");
				BTN_CLOSE = fpS("BTN_CLOSE");
				BTN_COLLECT = fpS("BTN_COLLECT");
				BTN_CONTINUE = fpS("BTN_CONTINUE");
				BTN_DELETE = fpS("BTN_DELETE");
				BTN_DONE = fpS("BTN_DONE");
				BTN_EXIT = fpS("BTN_EXIT");
				BTN_MAINMENU = fpS("BTN_MAINMENU");
				BTN_NEXT = fpS("BTN_NEXT");
				BTN_OK = fpS("BTN_OK");
				BTN_OPEN = fpS("BTN_OPEN");
				BTN_PRINT = fpS("BTN_PRINT");
				BTN_PRINTREPORT = fpS("BTN_PRINTREPORT");
				BTN_SAVE = fpS("BTN_SAVE");
				BTN_SAVEDFILES = fpS("BTN_SAVEDFILES");
				BTN_SAVEREPORT = fpS("BTN_SAVEREPORT");
				BTN_SETSYSTEMTIME = fpS("BTN_SETSYSTEMTIME");
				BTN_START = fpS("BTN_START");
				BTN_STOP = fpS("BTN_STOP");
				BTN_STORE = fpS("BTN_STORE");
				CAP_APPROACHINGCAPTION = fpS("CAP_APPROACHINGCAPTION");
				CAP_AVGSPEED = fpS("CAP_AVGSPEED");				   
				CAP_AREYOUSURE = fpS("CAP_AREYOUSURE");
				CAP_COLLECTSPEEDDATA = fpS("CAP_COLLECTSPEEDDATA");
				CAP_COMMPORT = fpS("CAP_COMMPORT");
				CAP_DATACOLLECTION = fpS("CAP_DATACOLLECTION");
				CAP_DATE = fpS("CAP_DATE");
				CAP_DATEANDTIMEFILTER = fpS("CAP_DATEANDTIMEFILTER");
				CAP_DELETE = fpS("CAP_DELETE");
				CAP_DELETEFILE = fpS("CAP_DELETEFILE");
				CAP_DEPARTINGCAPTION = fpS("CAP_DEPARTINGCAPTION");
				CAP_DIRECTIONFILTER = fpS("CAP_DIRECTIONFILTER");
				CAP_ENTERLICENSEKEY = fpS("CAP_ENTERLICENSEKEY");
				CAP_EXIT = fpS("CAP_EXIT");
				CAP_FILE = fpS("CAP_FILE");
				CAP_FILENAME = fpS("CAP_FILENAME");
				CAP_FILTEREDSUMMARY = fpS("CAP_FILTEREDSUMMARY");
				CAP_GRAPHICSSIZE = fpS("CAP_GRAPHICSSIZE");
				CAP_HIGH = fpS("CAP_HIGH");
				CAP_HIGHESTSPEED = fpS("CAP_HIGHESTSPEED");
				CAP_INPUT = fpS("CAP_INPUT");
				CAP_LASERDATA = fpS("CAP_LASERDATA");
				CAP_LASTSPEED = fpS("CAP_LASTSPEED");
				CAP_LOCATION = fpS("CAP_LOCATION");   
				CAP_LOW = fpS("CAP_LOW");  
				CAP_LOWESTSPEED = fpS("CAP_LOWESTSPEED");
				CAP_MEASUREMENTS = fpS("CAP_MEASUREMENTS");
				CAP_NUMBEROFVEHICLES = fpS("CAP_NUMBEROFVEHICLES");
				CAP_OPENOLDFILE = fpS("CAP_OPENOLDFILE");
				CAP_OPERATOR = fpS("CAP_OPERATOR");
				CAP_OPTIONSETTINGS = fpS("CAP_OPTIONSETTINGS");
				CAP_PACESPEED = fpS("CAP_PACESPEED");
				CAP_POSTEDSPEEDLIMIT = fpS("CAP_POSTEDSPEEDLIMIT");
				CAP_REPORTFILE = fpS("CAP_REPORTFILE");
				CAP_REPORTFORMAT = fpS("CAP_REPORTFORMAT");
				CAP_REPORTTYPE = fpS("CAP_REPORTTYPE");
				CAP_SAVEGRAPH = fpS("CAP_SAVEGRAPH");
				CAP_SELECTSERIALPORT = fpS("CAP_SELECTSERIALPORT");
				CAP_SPEEDFILTER = fpS("CAP_SPEEDFILTER");
				CAP_SPEEDLIMIT = fpS("CAP_SPEEDLIMIT");
				CAP_START = fpS("CAP_START");
				CAP_SUMMARY = fpS("CAP_SUMMARY");
				CAP_SYSTEMTIME = fpS("CAP_SYSTEMTIME");
				CAP_TIMESETTINGS = fpS("CAP_TIMESETTINGS");
				CAP_TO = fpS("CAP_TO");
				CAP_TYPEORSELECTITEM = fpS("CAP_TYPEORSELECTITEM");
				CAP_UNITS = fpS("CAP_UNITS");
				CAP_WEATHER = fpS("CAP_WEATHER");

				// The direction texts, like all entries, come from the same chosen file, so a
				// partial culture file can mix translated and placeholder texts within one group.
				DIR_APPROACHING = fpS("DIR_APPROACHING");
				DIR_DEPARTING = fpS("DIR_DEPARTING");
				DIR_EASTBOUND = fpS("DIR_EASTBOUND");
				DIR_NORTHBOUND = fpS("DIR_NORTHBOUND");
				DIR_SOUTHBOUND = fpS("DIR_SOUTHBOUND");
				DIR_WESTBOUND = fpS("DIR_WESTBOUND");

				// These texts are loaded here like the rest, so they exist before any code shows
				// an error that uses them, provided LoadStrings ran first.
				ERR_CORRUPTDATAFILE = fpS("ERR_CORRUPTDATAFILE");
				ERR_DUPLICATEFILENAME = fpS("ERR_DUPLICATEFILENAME");
				ERR_INVALIDFILENAME = fpS("ERR_INVALIDFILENAME");
				ERR_INVALIDKEY = fpS("ERR_INVALIDKEY");
				ERR_INVALIDSPEEDFILTER = fpS("ERR_INVALIDSPEEDFILTER");
				ERR_NOFILESSTORED = fpS("ERR_NOFILESSTORED");
				ERR_NOVEHICLESRECORDED = fpS("ERR_NOVEHICLESRECORDED");
				ERR_SERIALPORTNOTAVAILABLE = fpS("ERR_SERIALPORTNOTAVAILABLE");
				ERR_STARTTIMEAFTERENDTIME = fpS("ERR_STARTTIMEAFTERENDTIME");
				ERR_UNITMISMATCH = fpS("ERR_UNITMISMATCH");
				// The assignment order here differs from the declaration order, which has no
				// effect because each field is set independently.
				LASER_TRUCAM2 = fpS("LASER_TRUCAM2");
				LASER_TRUVISION = fpS("LASER_TRUVISION");
				LASER_TRUSPEEDLR = fpS("LASER_TRUSPEEDLR");
				LASER_TRUSPEEDSE = fpS("LASER_TRUSPEEDSE");
				LASER_TRUSPEEDSX = fpS("LASER_TRUSPEEDSX");
				LASER_TRUSPEEDSXB = fpS("LASER_TRUSPEEDSXB");
				LASER_ULTRALYTE = fpS("LASER_ULTRALYTE");
				// Keys are matched exactly, so a file entry whose name differs only in case from,
				// for example, "MNU_15" does not match and fpS returns its placeholder.
				MNU_15 = fpS("MNU_15");
				MNU_30 = fpS("MNU_30");
				MNU_60 = fpS("MNU_60");
				MNU_ABOUT = fpS("MNU_ABOUT");
				MNU_APPROACHING = fpS("MNU_APPROACHING");
				MNU_BOTH = fpS("MNU_BOTH");
				MNU_COLLECT = fpS("MNU_COLLECT");
				MNU_COMMSETTINGS = fpS("MNU_COMMSETTINGS");
				MNU_CUMULATIVE = fpS("MNU_CUMULATIVE");
				MNU_DEPARTING = fpS("MNU_DEPARTING");
				MNU_EXIT = fpS("MNU_EXIT");
				MNU_FILE = fpS("MNU_FILE");
				MNU_GRAPHS = fpS("MNU_GRAPHS");
				MNU_MAIN = fpS("MNU_MAIN");
				MNU_NORMAL = fpS("MNU_NORMAL");
				MNU_OPTIONS = fpS("MNU_OPTIONS");
				MNU_PERCENTILES = fpS("MNU_PERCENTILES");
				MNU_PRINT = fpS("MNU_PRINT");
				MNU_PRINTERSETUP = fpS("MNU_PRINTERSETUP");
				MNU_PROJECTSUMMARY = fpS("MNU_PROJECTSUMMARY");
				MNU_REPORTS = fpS("MNU_REPORTS");
				MNU_SUMMARY = fpS("MNU_SUMMARY");
				MNU_UTILITIES = fpS("MNU_UTILITIES");
				// Trailing whitespace after some of these statements has no effect on the values
				// assigned.
				OPT_ALLFORMATS = fpS("OPT_ALLFORMATS");			   
				OPT_ALLVEHICLES = fpS("OPT_ALLVEHICLES");
				OPT_KPH = fpS("OPT_KPH");
				OPT_LARGEBITMAP = fpS("OPT_LARGEBITMAP");			
				OPT_MPH = fpS("OPT_MPH");
				OPT_SMALLBITMAP = fpS("OPT_SMALLBITMAP");
				OPT_SPREADSHEETREPORT = fpS("OPT_SPREADSHEETREPORT");
				OPT_TEXTREPORT = fpS("OPT_TEXTREPORT");
				// Each of these fields gets the text stored under its own key. Any formatting or
				// punctuation the caller needs comes from the file, not from this code.
				QRY_DELETEFILE = fpS("QRY_DELETEFILE");
				QRY_DELETERECORD = fpS("QRY_DELETERECORD");
				QRY_OVERWRITEFILE = fpS("QRY_OVERWRITEFILE");
				QRY_QUESTIONMARK = fpS("QRY_QUESTIONMARK");
				QRY_STOPCOLLECTINGDATA = fpS("QRY_STOPCOLLECTINGDATA");
				// These texts are read the same way; a missing key again yields the placeholder
				// and a message box.
				SUF_15MIN = fpS("SUF_15MIN");
				SUF_30MIN = fpS("SUF_30MIN");
				SUF_60MIN = fpS("SUF_60MIN");
				SUF_CUMULATIVE = fpS("SUF_CUMULATIVE");
				SUF_NORMAL = fpS("SUF_NORMAL");
				SUF_SUMMARY = fpS("SUF_SUMMARY");
				// This is the largest group. Each entry is still an independent lookup, so one
				// missing key does not stop the rest from loading.
				TXT_15THPERCENTILE = fpS("TXT_15THPERCENTILE");
				TXT_50THPERCENTILE = fpS("TXT_50THPERCENTILE");
				TXT_85THPERCENTILE = fpS("TXT_85THPERCENTILE");
				TXT_95THPERCENTILE = fpS("TXT_95THPERCENTILE");
				TXT_APPROACHING = fpS("TXT_APPROACHING");
				TXT_AVERAGESPEED = fpS("TXT_AVERAGESPEED");
				TXT_COUNT = fpS("TXT_COUNT");
				TXT_CREATED = fpS("TXT_CREATED");
				TXT_CUMPERCENT = fpS("TXT_CUMPERCENT");
				TXT_DATE = fpS("TXT_DATE");
				TXT_DAYSLEFT = fpS("TXT_DAYSLEFT");
				TXT_DEMO = fpS("TXT_DEMO");
				TXT_DEPARTING = fpS("TXT_DEPARTING");
				TXT_DISTANCE = fpS("TXT_DISTANCE");
				TXT_DISTRIBUTION = fpS("TXT_DISTRIBUTION");
				TXT_DISTRIBUTIONGRAPHS = fpS("TXT_DISTRIBUTIONGRAPHS");
				TXT_DIRECTIONFILTER = fpS("TXT_DIRECTIONFILTER");
				TXT_EQUALS = fpS("TXT_EQUALS");
				TXT_FILE = fpS("TXT_FILE");
				TXT_FILTEREDINTERVALREPORT = fpS("TXT_FILTEREDINTERVALREPORT");
				TXT_FILTEREDPROJECTSUMMARY = fpS("TXT_FILTEREDPROJECTSUMMARY");
				TXT_FILTERSETTINGS = fpS("TXT_FILTERSETTINGS");
				TXT_GRAPHSAVED = fpS("TXT_GRAPHSAVED");
				TXT_HIGHESTRECORDEDSPEED = fpS("TXT_HIGHESTRECORDEDSPEED");
				TXT_HIGHESTSPEED = fpS("TXT_HIGHESTSPEED");
				TXT_INTERVALREPORT = fpS("TXT_INTERVALREPORT");
				TXT_LOCATION = fpS("TXT_LOCATION");
				TXT_LOWESTRECORDEDSPEED = fpS("TXT_LOWESTRECORDEDSPEED");
				TXT_LOWESTSPEED = fpS("TXT_LOWESTSPEED");
				TXT_MEASUREMENTS = fpS("TXT_MEASUREMENTS");
				TXT_MINUTEINTERVALS = fpS("TXT_MINUTEINTERVALS");
				TXT_NONE = fpS("TXT_NONE");
				TXT_OPERATOR = fpS("TXT_OPERATOR");
				TXT_PACESPEED = fpS("TXT_PACESPEED");
				TXT_PAGE = fpS("TXT_PAGE");
				TXT_PERCENT = fpS("TXT_PERCENT");
				TXT_PERCENTINPACESPEED = fpS("TXT_PERCENTINPACESPEED");
				TXT_PERCENTOVERPACESPEED = fpS("TXT_PERCENTOVERPACESPEED");
				TXT_PERCENTUNDERPACESPEED = fpS("TXT_PERCENTUNDERPACESPEED");
				TXT_PRINTINGDISTRIBUTIONGRAPHS = fpS("TXT_PRINTINGDISTRIBUTIONGRAPHS");
				TXT_PRINTINGINTERVALREPORT = fpS("TXT_PRINTINGINTERVALREPORT");
				TXT_PROJECTSUMMARY = fpS("TXT_PROJECTSUMMARY");
				TXT_REPORTSAVED = fpS("TXT_REPORTSAVED");
				TXT_SPEED = fpS("TXT_SPEED");
				TXT_SPEEDFILTER = fpS("TXT_SPEEDFILTER");
				TXT_SPEEDLIMIT = fpS("TXT_SPEEDLIMIT");
				TXT_TIMEFILTER = fpS("TXT_TIMEFILTER");
				TXT_TO = fpS("TXT_TO");
				TXT_TOTAL = fpS("TXT_TOTAL");
				TXT_TOTALS = fpS("TXT_TOTALS");
				TXT_TOTALVEHICLESINFILE = fpS("TXT_TOTALVEHICLESINFILE");
				TXT_TOTALVEHICLESINREPORT = fpS("TXT_TOTALVEHICLESINREPORT");
				TXT_VEHICLES = fpS("TXT_VEHICLES");
				TXT_VERSION = fpS("TXT_VERSION");
				TXT_WEATHER = fpS("TXT_WEATHER");
				// The last group. After it, every field assigned in this method holds either the
				// file's text or fpS's placeholder, never null.
				WEATHER_CLEAR = fpS("WEATHER_CLEAR");
				WEATHER_CLOUDY = fpS("WEATHER_CLOUDY");
				WEATHER_FOGGY = fpS("WEATHER_FOGGY");
				WEATHER_FREEZINGFOG = fpS("WEATHER_FREEZINGFOG");
				WEATHER_HEAVYRAIN = fpS("WEATHER_HEAVYRAIN");
				WEATHER_LIGHTRAIN = fpS("WEATHER_LIGHTRAIN");
				WEATHER_MOSTLYCLOUDY = fpS("WEATHER_MOSTLYCLOUDY");
				WEATHER_OVERCAST = fpS("WEATHER_OVERCAST");
				WEATHER_PARTLYCLOUDY = fpS("WEATHER_PARTLYCLOUDY");
				WEATHER_PARTLYSUNNY = fpS("WEATHER_PARTLYSUNNY");
				WEATHER_SNOWING = fpS("WEATHER_SNOWING");
				WEATHER_SNOWFLURRIES = fpS("WEATHER_SNOWFLURRIES");

			}

		}
	}
}
