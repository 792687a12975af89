using System;
using System.Drawing;
using System.Drawing.Printing;

namespace SpeedStatPC
{
    public static class Printing
    {
        /// <summary>
        /// Draws the header of a printed page within its top 50 units: the program title on the
        /// left, the report title in the middle and the date printed on the right, over a rule.
        /// </summary>
        public static void PrintReportHeader(PrintPageEventArgs e, string title)
        {
            float width = e.MarginBounds.Width;
            using (Font titleFont = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point))
            using (Font dateFont = new Font("Arial", 9.5f, FontStyle.Regular, GraphicsUnit.Point))
            using (Pen rulePen = new Pen(Color.Black, 2))
            {
                e.Graphics.DrawString(Strings.APP_TITLE, titleFont, Brushes.Black, 0, 5);
                SizeF textSize = e.Graphics.MeasureString(title, titleFont);
                e.Graphics.DrawString(title, titleFont, Brushes.Black, (width - textSize.Width) / 2, 5);
                string strDate = DateTime.Now.ToString("g");
                textSize = e.Graphics.MeasureString(strDate, dateFont);
                e.Graphics.DrawString(strDate, dateFont, Brushes.Black, width - textSize.Width, 10);
                e.Graphics.DrawLine(rulePen, 0, 40, width, 40);
            }
        }
    }
}
