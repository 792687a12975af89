/*
 * Holds a laser type, baud rate and display name, and round-trips them through a "Name~BaudRate"
 * string, recovering the type by name from the main form's laser list.
 */
using System;
using System.Linq;

namespace SpeedStatPC
{
    public class clsLaserDescription
    {
        public LaserTypeCode LaserType;
        public int BaudRate;
        public string Name; // display only, for what the user's looking at
        public clsLaserDescription( LaserTypeCode laserType, string name, int baudrate)
        {
            this.LaserType = laserType;
            this.BaudRate = baudrate; 
            this.Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Inverse of setStringForm; LaserType is not written, only the name and the baud rate.
        /// </summary>
        public string getStringForm()
        {
            return this.Name + "~" + this.BaudRate.ToString();
        }

        /// <summary>
        /// Example: "X~4800" sets Name X and BaudRate 4800, then takes LaserType from the last list
        /// entry named X; with no match, or with no '~' (default laser at 9600 baud), LaserType
        /// keeps its old value.
        /// </summary>
        public void setStringForm(string value)
        {

            if (value.Contains('~'))
            {
                string[] strItem = value.Split('~');
                this.Name = strItem[0];
                this.BaudRate = int.Parse(strItem[1]);
                foreach (clsLaserDescription ld in Program.frmMain.LaserDescriptions)
                    if (ld.Name.Equals(Name)) this.LaserType = ld.LaserType;
            }
            else
            {
                this.Name = Strings.LASER_ULTRALYTE;
                this.BaudRate = 9600;
           }
        }

        public enum LaserTypeCode
        {
            TruVision,
            TruCam2,
            TruSpeed,
            TruSpeedLR,
            TruSpeedSE,
            TruSpeedSX,
            TruSpeedSXB,
            UltraLyte
        }

    }
}
