/*
 * Lets the user pick a serial port and a laser model, opens the port once both are chosen, and
 * echoes incoming laser data. InitControl fills both lists and preselects the saved port and
 * laser. Each selection change calls OpenSerialPort, which passes the pair to frmMain.OpenIO.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SpeedStatPC
{
    public partial class ctlSerialSetup : ctlBaseControl
    {
        // Instance variables...

        clsLaserDescription ld;
        string commPort;
        /// <summary>
        /// False until the first InitControl has filled the lists, so selections made while filling
        /// do not open a port; it is never set back to false.
        /// </summary>
        bool bReadyToOpenCommPort = false;

        public ctlSerialSetup()
        {
            InitializeComponent();
            lblControlCaption.Text = Strings.CAP_SELECTSERIALPORT;
            lblLaserDataCaption.Text = Strings.CAP_LASERDATA;
            lblInputCaption.Text = Strings.CAP_INPUT;
            lblCommPortCaption.Text = Strings.CAP_COMMPORT;
        }

        public override void InitControl() 
        {
            base.InitControl();
            cboLaser.Items.Clear();
            // The loop variable shadows the ld field, as the port loop below does with commPort;
            // the fields are written only in OpenSerialPort.
            foreach (clsLaserDescription ld in frmMain.LaserDescriptions)
                cboLaser.Items.Add(ld);

            int LaserIndex = -1;
            for (int i = 0; i < cboLaser.Items.Count; i++)
            {
                // Matched by name; the last match wins, and -1 remains when the saved laser is not
                // listed.
                if (frmMain.LaserDescriptionSetting.Name.Equals(((clsLaserDescription)cboLaser.Items[i]).Name)) LaserIndex = i;
            }

            //Load Com port combo box...
            cboCommPort.Items.Clear();
            int cnt = 0;
            int iCommPortIndex= -1;
            string[] ArrayComPortsNames = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string commPort in ArrayComPortsNames)
            {
                cboCommPort.Items.Add(commPort);
                if (commPort.Equals(frmMain.CommPort)) iCommPortIndex = cnt;
                cnt++;
            }
            if (cboCommPort.Items.Count > 0)
            {
                cboCommPort.SelectedIndex = iCommPortIndex;
            }

            bReadyToOpenCommPort = true;
            // Set last so that this single change opens the port with both selections; with -1
            // nothing is opened.
            cboLaser.SelectedIndex = LaserIndex;

        }

        private void cboCommPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OpenSerialPort();
        }

        private void cboLaser_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OpenSerialPort();
        }

        private void OpenSerialPort()
        {
            if (!bReadyToOpenCommPort) { return; }
            if (cboCommPort.SelectedIndex == -1 || cboLaser.SelectedIndex == -1) { return; }
            ld = (clsLaserDescription)cboLaser.SelectedItem;
            commPort = cboCommPort.SelectedItem.ToString();
            frmMain.OpenIO(commPort,ld);
        }

        public override void ProcessLaserData()
        {
            txtLaserData.Text = frmMain.sData;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            // Goes back to whichever screen asked for the setup; any other code only hides this
            // control.
            switch (frmMain.SerialReturn)
            {
                case frmMainForm.SerialReturnCode.Main:
                    frmMain.ActivateControl(frmMain.MainMenu);
                    break;
                case frmMainForm.SerialReturnCode.Collect:
                    frmMain.ActivateControl(frmMain.Collect);
                    break;
            }
        }

    }

}
