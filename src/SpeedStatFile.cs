/*
 * Loads and saves a speed survey kept under Program.SSDATADIR: a header with site details, start
 * and end times and a car count, then one reading line per car. ReadFile picks a reader by
 * extension, ReadLTISSfile for .ltiss files and ReadLegacyFile for an .spb file paired with a .txt
 * file. Unless only the header is wanted, both readers append Records and call SummarizeSpeeds to
 * rebuild the Bins histogram and totals. WriteLTISSfile writes the nine-field header form back,
 * and SpeedStatFiles lists the names the readers accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace SpeedStatPC
{
    public class SpeedStatFile
    {
        public static String FILE_SUFFIX = ".ltiss";

        /// <summary>
        /// Written as the first header field; the reader parses that field but does not store it.
        /// </summary>
        public int iFileGeneration = 1;

        public string strFileName;

        public clsLaserDescription LaserDescription;

        public enum ReportTypeCode 
        {
            rpt15min = 0,
            rpt30min = 1,
            rptHour = 2,
            rptSummary = 3,
        };
 
        public ReportTypeCode ReportType;

        /// <summary>
        /// Histogram indexed by speed: Bins[s] counts readings of magnitude s, so speeds run 0 to
        /// 199, and index 0 never enters the totals.
        /// </summary>
        public Int32[] Bins;
        public bool bKph;
        /// <summary>
        /// A MaxBin of 199 marks kilometres per hour; readers derive bKph from it where no boolean
        /// is given.
        /// </summary>
        public Int32 MaxBin;
        public List<Record> Records;
        public Int32 iCars;
        public Int32 iHighestSpeed;
        public Int32 iLowestSpeed;
        public double AverageSpeed;
        public Int32 MaxSpeedCount;
        public DateTime StartTime;
        public DateTime EndTime;
        public string strLocation;
        public string strOperator;
        public string strWeather;

        public string strApproachingCaption;
        public string strDepartingCaption;
        public Int32 SpeedLimit;

        public SpeedStatFile()
        {
            strFileName = "";
            Bins = new int[200];
            bKph = false;
            MaxBin = 100;
            Records = new List<Record>();
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            
            LaserDescription = new clsLaserDescription(clsLaserDescription.LaserTypeCode.UltraLyte,Strings.LASER_ULTRALYTE,9600);

            iCars = 0;
            iHighestSpeed = 0;
            iLowestSpeed = 0;
            AverageSpeed = 0;
            MaxSpeedCount = 0;

            strLocation = "";
            strOperator = "";
            strWeather = "";
            strApproachingCaption = Strings.TXT_APPROACHING;
            strDepartingCaption = Strings.TXT_DEPARTING;
            SpeedLimit = 55;
        }


        /// <summary>
        /// Strips the .ltiss and .spb suffixes wherever they occur, so "site.ltiss" gives "site".
        /// </summary>
        public string CleanFileName
        {
            get
            {
                return strFileName.Replace(".ltiss", "").Replace(".spb", "");
            }
        }

        /// <summary>
        /// fileName is relative to the data directory and is stored even when the file is missing.
        /// An .spb file without its .txt partner, or any other extension, returns false.
        /// </summary>
        public bool ReadFile(String fileName, bool bHeaderOnly)
        {
            strFileName = fileName;

            if (!File.Exists(Program.SSDATADIR + fileName))
            {
                return false;
            }

            if (fileName.EndsWith(".spb") && File.Exists(Program.SSDATADIR + fileName.Replace(".spb",".txt")))
            {
                return ReadLegacyFile(fileName, bHeaderOnly);
            }
            else 
            {
                if (fileName.EndsWith(FILE_SUFFIX))
                {
                    return ReadLTISSfile(fileName, bHeaderOnly);
                }
            }
            return false;
        }

        public bool ReadLTISSfile(String filename, bool bHeaderOnly)
        {
            string[] parms;
            StreamReader ssf = null;

            try
            {
                ssf = new StreamReader(Program.SSDATADIR + filename);
                String hdr = ssf.ReadLine();
                parms = hdr.Split(',');

                // Five fields mean the older header: location, operator, speed limit, and a units
                // field that is either a boolean or a MaxBin number such as 199; the fifth field
                // is not read, and captions and weather take defaults.
                if (parms.GetUpperBound(0) == 4)
                {
                    strLocation = parms[0];
                    strOperator = parms[1];
                    SpeedLimit = Int32.Parse(parms[2]);
                    if (!bool.TryParse(parms[3], out bKph))
                    {
                        if (Int32.TryParse(parms[3], out MaxBin)) bKph = (MaxBin == 199);
                    }

                    strApproachingCaption = Strings.TXT_APPROACHING;
                    strDepartingCaption = Strings.TXT_DEPARTING;
                    strWeather = "";
                }
                else
                {

                    // The generation is parsed only so that a non-numeric first field throws and
                    // the read fails; the value is discarded.
                    Int32.Parse(parms[0]);
                    // A lone "~" stands for empty text, as WriteLTISSfile writes it.
                    strLocation = parms[1].Equals("~") ? "" : parms[1];
                    strOperator = parms[2].Equals("~") ? "" : parms[2];
                    SpeedLimit = Int32.Parse(parms[3]);
                    MaxBin = Int32.Parse(parms[4]);
                    bKph = (MaxBin == 199);
                    LaserDescription.setStringForm(parms[5]);

                    strApproachingCaption = parms[6];
                    if (strApproachingCaption.Equals("~")) strApproachingCaption = Strings.TXT_APPROACHING;

                    strDepartingCaption = parms[7];
                    if (strDepartingCaption.Equals("~")) strDepartingCaption = Strings.TXT_DEPARTING;

                    strWeather = parms[8];
                    if (strWeather.Equals("~")) strWeather = "";
                }

                // Second line is start|count|end; this count stands until SummarizeSpeeds recounts
                // the loaded readings.
                String hdr2 = ssf.ReadLine();
                parms = hdr2.Split('|');
                StartTime = DateTime.Parse(parms[0],Program.USA);

                iCars = Int32.Parse(parms[1]);

                EndTime = DateTime.Parse(parms[2],Program.USA);

                if (!bHeaderOnly)
                {
                    String s = ssf.ReadLine();
                    // Only the first record line is skipped when it starts with "0,". A file with
                    // no readings has no record line at all.
                    if (s != null && !s.StartsWith("0,"))
                    {
                        Records.Add(new Record(s));
                    }
                    // Peek returns -1 at end of stream, which ends the loop.
                    while (ssf.Peek() > 0)
                    {
                        Records.Add(new Record(ssf.ReadLine()));
                    }

                    SummarizeSpeeds();
                }
                ssf.Close();
                return true;
            }
            catch (Exception)
            {
                if (ssf != null) ssf.Close();
            }
            return false;
        }

        public bool WriteLTISSfile()
        {

            try
            {
                // strFileName is taken relative to the data directory, so it must be set first.
                StreamWriter ssf = new StreamWriter(Program.SSDATADIR + strFileName);
                // Field order must match the nine-field branch of ReadLTISSfile. Empty text is
                // written as "~", and a comma in the text as "_", as a note box does, so that the
                // fields do not shift.
                ssf.WriteLine( iFileGeneration + "," + 
                                (strLocation.Length>0 ? strLocation.Replace(',', '_') : "~") + "," + 
                                (strOperator.Length>0 ? strOperator.Replace(',', '_') : "~") + "," + 
                                SpeedLimit.ToString() + "," + 
                                MaxBin.ToString() + "," + 
                                LaserDescription.getStringForm() + "," +
                                (strApproachingCaption.Length>0 ? strApproachingCaption.Replace(',', '_') : "~") + "," +
                                (strDepartingCaption.Length > 0 ? strDepartingCaption.Replace(',', '_') : "~") + "," +
                                (strWeather.Length>0 ? strWeather.Replace(',', '_') : "~"));

                // The count written is Records.Count, not iCars, and times use the US general
                // format that ReadLTISSfile parses back.
                ssf.WriteLine(StartTime.ToString("G",Program.USA) + "|" + Records.Count().ToString() + "|" + EndTime.ToString("G",Program.USA));
                for (int i = 0; i < Records.Count(); i++) ssf.WriteLine(Records[i].getStringForm());

                ssf.Close();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool ReadLegacyFile(String fileName, bool bHeaderOnly)
        {
            bool bRes = false;
            string[] parms;
            String[] dw;
            StreamReader ssf = null;

            try
            {
                ssf = new StreamReader(Program.SSDATADIR + fileName);
                string line = ssf.ReadLine();
                // The .spb first line holds a quoted start|count|end field followed by
                // comma-separated bin counts.
                parms = line.Split(',');
                ssf.Close();
                String datewhen = parms[0];

                dw = datewhen.Trim('\"').Split('|');
                StartTime = DateTime.Parse(dw[0],Program.USA);
                iCars = int.Parse(dw[1]);
                EndTime = DateTime.Parse(dw[2],Program.USA);

                // Field i goes to Bins[i], so the first count lands in Bins[1]; more than 199
                // count fields throws and the read returns false.
                if (parms.Length > 3)
                {
                    for (int i = 1; i <= parms.GetUpperBound(0); i++)
                    {
                        // Blank, signed or other non-digit fields count as zero; a digit string
                        // too large for an int still throws in int.Parse.
                        if (IsNumericField(parms[i]))
                            Bins[i] = int.Parse(parms[i]);
                        else
                            Bins[i] = 0;
                    }
                }

                if (!bHeaderOnly)
                {
                    ssf = new StreamReader(Program.SSDATADIR + fileName.Replace(".spb", ".txt"));
                    string hdr = ssf.ReadLine();
                    parms = hdr.Split(',');
                    // Without a five-field .txt header the read fails with the histogram already
                    // filled from the .spb line.
                    if (parms.GetUpperBound(0) != 4) { ssf.Close(); return false; }

                    strLocation = parms[0];
                    strOperator = parms[1];
                    SpeedLimit = Convert.ToInt32(parms[2]);
                    MaxBin = Convert.ToInt32(parms[3]);
                    bKph = (MaxBin == 199);
                    // Sets the main form's unit flag directly, so Program.frmMain must exist
                    // before a full legacy read.
                    Program.frmMain.bKph = (MaxBin == 199);

                    // The .txt header carries no laser field, so the default UltraLyte description
                    // is set.
                    LaserDescription = new clsLaserDescription(clsLaserDescription.LaserTypeCode.UltraLyte, Strings.LASER_ULTRALYTE, 9600);

                    // Readings are appended to Records without clearing it first.
                    while (ssf.Peek() > 0)
                    {
                        Records.Add(new Record(ssf.ReadLine()));
                    }
                    ssf.Close();
                    // SummarizeSpeeds clears and rebuilds Bins from Records, replacing the counts
                    // taken from the .spb line.
                    SummarizeSpeeds();
                }
                bRes = true;
            }
            catch (Exception)
            {
                if (ssf != null) ssf.Close();
            }

            return bRes;
        }

        


        /// <summary>
        /// For speeds 30, 30 and 40: Bins[30] is 2 and Bins[40] is 1, iCars 3, AverageSpeed
        /// (60+40)/3 = 33.33, MaxSpeedCount 2, iLowestSpeed 30 and iHighestSpeed 40.
        /// </summary>
        public void SummarizeSpeeds()
        {
            AverageSpeed = 0.00;
            iLowestSpeed = 0;
            MaxSpeedCount = 0;
            iCars = 0;

            // Bins[0] is neither cleared nor counted, so zero-speed readings never reach the
            // totals.
            for (int i = 1; i <= Bins.GetUpperBound(0); i++) Bins[i] = 0;
            // A negative speed counts at its magnitude, so -45 adds to Bins[45]; a magnitude above
            // 199 throws IndexOutOfRangeException.
            for (int i = 0; i < Records.Count; i++) Bins[Math.Abs(Records[i].Speed)]++;
            for (int i = 1; i <= Bins.GetUpperBound(0); i++)
            {
                iCars += Bins[i];
                AverageSpeed += (Bins[i] * i);
                if (Bins[i] > MaxSpeedCount) MaxSpeedCount = Bins[i];
                // Scanning upward, the first non-empty index is the lowest speed; it stays 0 with
                // no readings.
                if ((iLowestSpeed == 0) && (Bins[i] > 0)) iLowestSpeed = i;
            }

            // With no readings AverageSpeed stays 0 instead of dividing by zero.
            if (iCars > 0) AverageSpeed /= iCars;

            iHighestSpeed = 0;
            for (int i = Bins.GetUpperBound(0); i > 0; i--)
            {
                if (Bins[i] > 0)
                {
                    iHighestSpeed = i;
                    break;
                }
            }
        }

        /// <summary>
        /// True only for a non-empty run of ASCII digits.
        /// </summary>
        protected bool IsNumericField(string value)
        {
            if (value.Length == 0)
                return false;

            bool bRes = true;
            for (int i = 0; i < value.Length; i++)
            {
                if ((value[i] < '0') || (value[i] > '9'))
                {
                    bRes = false;
                    break;
                }
            }
            return bRes;
        }

        /// <summary>
        /// Returns names relative to SSDATADIR, which must end with a separator for the Substring
        /// to cut the path cleanly.
        /// </summary>
        public static List<String> SpeedStatFiles(String SSDATADIR)
        {
            List<String> res = new List<String>();
            IEnumerable<String> fls;
            String fl;
            String basefl;

            try
            {
                fls = Directory.EnumerateFiles(SSDATADIR, "*.*", SearchOption.TopDirectoryOnly).Where(
                       s => s.EndsWith(FILE_SUFFIX) || s.EndsWith(".spb"));

                foreach (String s in fls)
                {
                    fl = s.Substring(SSDATADIR.Length);
                    basefl = fl.Substring(0, fl.LastIndexOf("."));
                    try
                    {
                        // An .spb file is listed only when its .txt partner or a same-named .ltiss
                        // file exists; an .ltiss file always passes, matching itself.
                        if (File.Exists(SSDATADIR + basefl + FILE_SUFFIX) ||
                            File.Exists(SSDATADIR + basefl + ".txt"))
                            res.Add(fl);
                    }
                    catch
                    {
                    }
                }
                // A missing directory throws at enumeration and yields an empty list.
                res.Sort();
            }
            catch (Exception)
            {
            }
            return res;
        }

    }
}
