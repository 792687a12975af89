/*
 * Holds one speed reading with its time and range, and converts it to and from a date,speed,range
 * line. The three-argument constructor stamps the current time and builds the line; the string
 * constructor and setStringForm parse one back in US culture.
 */
using System;
using System.Linq;

namespace SpeedStatPC
{
    public class Record
    {
        private const char SEPCHAR = ',';

        public DateTime DateRecorded;
        public String DateRecordedString;
        public int Speed;
        public double Range;
        private string stringform;

        public Record()
        {
            DateRecorded = DateTime.Now;
            DateRecordedString = "";
            Speed = 0;
            Range = 0.00;
            stringform = "";
        }

        public Record(string value)
        {
            setStringForm(value);
        }

        public Record( int speed, double range)
        {
            DateRecorded = DateTime.Now;
            DateRecordedString = DateRecorded.ToString("G",Program.USA);
            Speed = speed;
            Range = range;
            // Cached line in the same date,speed,range order that setStringForm reads back. The
            // range is written with Program.USA, as the date is, so a decimal comma never adds a
            // field.
            stringform = DateRecordedString + SEPCHAR + Speed.ToString() + SEPCHAR + Range.ToString(Program.USA);
        }

        public String getStringForm()
        {
            return stringform;
        }

        /// <summary>
        /// Any parse failure is swallowed: fields set before the failing step keep their new
        /// values, and stringform is replaced only on full success.
        /// </summary>
        public void setStringForm(String value)
        {
            try
            {
                String[] parms = value.Split(SEPCHAR);
                DateRecordedString = parms[0];
                DateRecorded = DateTime.Parse(DateRecordedString, Program.USA);
                Speed = int.Parse(parms[1]);
                // Range is read only when exactly three fields are present; a two-field line such
                // as date,45 leaves Range unchanged.
                if (parms.Count() == 3) Range = double.Parse(parms[2], Program.USA);
                stringform = value;
            }
            catch { }
        }
    }
}
