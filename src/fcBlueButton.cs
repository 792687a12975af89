using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    /// <summary>
    /// Command button of the views and dialogs: flat, with white text on the blue that the
    /// designers set as BackColor.
    /// </summary>
    public class fcBlueButton : Button
    {
        public fcBlueButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.ForeColor = Color.White;
            this.UseVisualStyleBackColor = false;
        }
    }
}
