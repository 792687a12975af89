using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC.FormControls
{
    /// <summary>
    /// Axis caption whose Text reads from bottom to top, centred in the label.
    /// </summary>
    public class fcVerticalLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
            // Turned 270 degrees about a point below the centre, as the saved graph turns its
            // axis caption.
            e.Graphics.TranslateTransform((this.Width - textSize.Height) / 2, (this.Height + textSize.Width) / 2);
            e.Graphics.RotateTransform(270);
            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.Text, this.Font, textBrush, 0, 0);
            }
        }
    }
}
