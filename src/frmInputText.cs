/*
 * Modal dialog that asks for a name and a bitmap size. OK closes the dialog with DialogResult.OK
 * and copies the text into Result only when the text box's Name validation passes. Cancel closes
 * through the button's DialogResult and leaves Result empty. The caller reads rbLarge afterwards
 * to learn which size was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    /// <summary>
    /// Asks for a file name and the size of the bitmap to save. OK keeps the dialog open until
    /// the name is valid.
    /// </summary>
    public class frmInputText : Form
    {
        public string Result = "";
        public fcVTextBox txtUserInput;
        public RadioButton rbLarge;
        private RadioButton rbSmall;
        private GroupBox grpSize;
        private fcBlueButton btnOK;
        private fcBlueButton btnCancel;

        public frmInputText()
        {
            InitializeComponent();
            grpSize.Text = Strings.CAP_GRAPHICSSIZE;
            rbLarge.Text = Strings.OPT_LARGEBITMAP;
            rbSmall.Text = Strings.OPT_SMALLBITMAP;
            btnOK.Text = Strings.BTN_OK;
            btnCancel.Text = Strings.BTN_CANCEL;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On invalid input it returns without setting DialogResult, so the dialog stays open
            // for another try.
            if (!txtUserInput.Valid()) return;
            Result = txtUserInput.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtUserInput = new fcVTextBox();
            this.grpSize = new GroupBox();
            this.rbLarge = new RadioButton();
            this.rbSmall = new RadioButton();
            this.btnOK = new fcBlueButton();
            this.btnCancel = new fcBlueButton();
            this.grpSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserInput
            // 
            this.txtUserInput.BackColor = Color.White;
            this.txtUserInput.Location = new Point(12, 12);
            this.txtUserInput.Name = "txtUserInput";
            this.txtUserInput.Size = new Size(360, 26);
            this.txtUserInput.TabIndex = 0;
            this.txtUserInput.ValidationType = fcVTextBox.Vtype.Name;
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.rbLarge);
            this.grpSize.Controls.Add(this.rbSmall);
            this.grpSize.Location = new Point(12, 48);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new Size(360, 60);
            this.grpSize.TabIndex = 1;
            this.grpSize.TabStop = false;
            // 
            // rbLarge
            // 
            this.rbLarge.Checked = true;
            this.rbLarge.Location = new Point(15, 24);
            this.rbLarge.Name = "rbLarge";
            this.rbLarge.Size = new Size(160, 26);
            this.rbLarge.TabIndex = 0;
            this.rbLarge.TabStop = true;
            // 
            // rbSmall
            // 
            this.rbSmall.Location = new Point(185, 24);
            this.rbSmall.Name = "rbSmall";
            this.rbSmall.Size = new Size(160, 26);
            this.rbSmall.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(0, 96, 128);
            this.btnOK.Location = new Point(150, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(103, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(0, 96, 128);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(269, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(103, 27);
            this.btnCancel.TabIndex = 3;
            // 
            // frmInputText
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 159);
            this.Controls.Add(this.txtUserInput);
            this.Controls.Add(this.grpSize);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputText";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.grpSize.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
