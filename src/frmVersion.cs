/*
 * About box: when loaded it fills in the title, version and contact text, it closes with OK, and
 * it hands the manual, support mail and privacy addresses to Process.Start.
 */
using System;
using System.Windows.Forms;

namespace SpeedStatPC
{
    public partial class frmVersion : Form
    {
        public frmVersion()
        {
            this.InitializeComponent();
        }

        private void frmVersion_Load(object sender, EventArgs e)
        {
            this.Text = "Example Instruments, Inc.";
            string speedstatPC = "SpeedStat PC\r\nCopyright (c) Example Instruments, Inc. 2019-2023\r\nVersion " + Program.VersionString() + "\r\n";
            speedstatPC += "Phone: 1-555-010-0100 or 1-555-010-0199";
            this.lblVersion.Text = speedstatPC;
            // Refresh repaints the label at once with the new text.
            this.lblVersion.Refresh();
            this.btnOK.Text = Strings.BTN_OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a ShowDialog caller see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkLabelManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/manuals/SpeedStat-PC.pdf");
        }

        private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:support@vendor.example");
        }

        private void linkLabelPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/legal/");
        }

        private System.Windows.Forms.Label lblVersion;
        public fcBlueButton btnOK;
        private LinkLabel linkLabelManual;
        private LinkLabel linkLabelEmail;
        private LinkLabel linkLabelPrivacy;
        private PictureBox pictureBox1;


    }
}
