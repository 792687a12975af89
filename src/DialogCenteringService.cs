using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    /// <summary>
    /// While it lives, a dialog box that opens (a MessageBox is a form under Mono) is moved to
    /// the centre of the owner control.
    /// </summary>
    public class DialogCenteringService : IDisposable
    {
        private Control owner;
        private List<Form> centredForms = new List<Form>();

        public DialogCenteringService(Control owner)
        {
            this.owner = owner;
            foreach (Form form in Application.OpenForms)
                centredForms.Add(form);
            // The dialog's modal loop raises Idle once the dialog is shown.
            Application.Idle += CentreDialog;
        }

        private void CentreDialog(object sender, EventArgs e)
        {
            Rectangle ownerBounds = owner.RectangleToScreen(owner.ClientRectangle);
            foreach (Form dialog in Application.OpenForms)
            {
                if (centredForms.Contains(dialog)) continue;
                centredForms.Add(dialog);
                dialog.Location = new Point(ownerBounds.Left + (ownerBounds.Width - dialog.Width) / 2,
                                            ownerBounds.Top + (ownerBounds.Height - dialog.Height) / 2);
            }
        }

        public void Dispose()
        {
            Application.Idle -= CentreDialog;
        }
    }
}
