/*
 * Starts the desktop app: loads strings and images, sets the data, report and error-log paths
 * under the user's documents folder, shows a splash for two seconds, then runs the main form's
 * message loop. The static path fields and US culture are shared program-wide.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SpeedStatPC
{
    static class Program
    {
        public static frmSplashScreen frmSplash;
        public static frmMainForm frmMain;
        public static String SSDATADIR;
        public static String SSREPORTDIR;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Strings.LoadStrings();
            Images.LoadImages();

            // Both directory paths end in a backslash, so callers append bare file names to them.
            String docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SSDATADIR = docs + "\\SpeedStat\\Data\\";
            SSREPORTDIR = docs + "\\SpeedStat\\Reports\\";
            ErrorRecorder.ERROR_LOG = docs + "\\SpeedStat\\Data\\ErrorLog.txt";

            frmSplash = new frmSplashScreen();
            frmSplash.Show();
            // Painted now, because no message loop runs while the UI thread sleeps.
            Application.DoEvents();
            Thread.Sleep(2000);
            frmSplash.Hide();

            frmMain = new frmMainForm();
            Application.Run(frmMain);
        }

        public static String VersionString()
        {
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            return ver.Major.ToString() + "." + ver.Minor.ToString();
        }

        /// <summary>
        /// A fixed culture, so dates and decimals read and write the same under any system locale.
        /// </summary>
        public static CultureInfo USA = new CultureInfo("en-US");
    }
}
