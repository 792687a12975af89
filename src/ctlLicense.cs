/*
 * License-entry view. Each activation disables the main form's menus, shows the workstation's
 * serial number and clears the key box. OK trims the typed key and passes it to
 * frmMain.ValidateKey. Only a result of 0 stores and saves the key, confirms the data directories,
 * re-enables the menus and moves to the main menu. Any other result shows the invalid-key message
 * and leaves the view in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    /// <summary>
    /// Shown at start while no valid license key is stored. The menus stay disabled until a key
    /// that ValidateKey accepts for this workstation's serial number is entered.
    /// </summary>
    public class ctlLicense : ctlBaseControl
    {
        private Label lblSerialNumber;
        private fcVTextBox txtLicenseKey;
        private fcBlueButton btnOK;
        private fcBlueButton btnExit;

        public ctlLicense()
        {
            InitializeComponent();
            lblControlCaption.Text = Strings.CAP_ENTERLICENSEKEY;
            btnOK.Text = Strings.BTN_OK;
            btnExit.Text = Strings.BTN_EXIT;
        }

        public override void InitControl()
        {
            base.InitControl();
            frmMain.DisableMenus();
            // The key is issued for this serial number.
            lblSerialNumber.Text = frmMain.SerialNumberString();
            // Cleared on every activation, so a key typed on an earlier visit is not shown again.
            txtLicenseKey.Text = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strKey = txtLicenseKey.Text.Trim();
            int iResult;
            try
            {
                iResult = frmMain.ValidateKey(strKey);
            }
            catch (Exception)
            {
                // ValidateKey throws on some malformed keys; those are invalid keys too.
                iResult = 1;
            }
            // Any non-zero result counts as a rejection, including the 1 put in place of an
            // exception. The key is then neither stored nor saved.
            if (iResult != 0)
            {
                MessageBox.Show(Strings.ERR_INVALIDKEY, Strings.APP_TITLE);
                return;
            }
            // The key is assigned before SaveAppSettings runs, so the saved settings contain it.
            frmMain.LicenseKey = strKey;
            frmMain.SaveAppSettings();
            frmMain.ConfirmDirectories();
            frmMain.EnableMenus();
            frmMain.ActivateControl(frmMain.MainMenu);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit goes through the main form's own menu handler rather than closing anything
            // itself.
            frmMain.mnuMenuExit_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.lblSerialNumber = new Label();
            this.txtLicenseKey = new fcVTextBox();
            this.btnOK = new fcBlueButton();
            this.btnExit = new fcBlueButton();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.lblSerialNumber);
            this.SC.Panel2.Controls.Add(this.txtLicenseKey);
            this.SC.Panel2.Controls.Add(this.btnOK);
            this.SC.Panel2.Controls.Add(this.btnExit);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new Point(242, 100);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(425, 30);
            this.lblSerialNumber.TabIndex = 0;
            this.lblSerialNumber.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.BackColor = Color.White;
            this.txtLicenseKey.Location = new Point(242, 140);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new Size(425, 26);
            this.txtLicenseKey.TabIndex = 1;
            this.txtLicenseKey.ValidationType = fcVTextBox.Vtype.None;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(0, 96, 128);
            this.btnOK.Location = new Point(342, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(103, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.FromArgb(0, 96, 128);
            this.btnExit.Location = new Point(464, 190);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(103, 27);
            this.btnExit.TabIndex = 3;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // ctlLicense
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctlLicense";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            this.SC.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
