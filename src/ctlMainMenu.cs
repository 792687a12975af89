/*
 * Main menu view. Its three buttons hand their sender and event arguments on to the main form's
 * collect, open and exit handlers. Each activation re-enables the menus, which undoes the
 * DisableMenus call made by the license view. It also rebuilds a status line from the current
 * laser setting and port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedStatPC
{
    /// <summary>
    /// The hub every view returns to: collect, open a saved file or exit, with the laser model
    /// and serial port in use.
    /// </summary>
    public class ctlMainMenu : ctlBaseControl
    {
        private Label lblCollectCaption;
        private Label lblOpenCaption;
        private Label lblExitCaption;
        private Label lblSystemStatus;
        private fcBlueButton btnCollect;
        private fcBlueButton btnSavedFiles;
        private fcBlueButton btnExit;

        public ctlMainMenu()
        {
            InitializeComponent();
            lblControlCaption.Text = Strings.MNU_MAIN;
            lblCollectCaption.Text = Strings.CAP_COLLECTSPEEDDATA;
            lblOpenCaption.Text = Strings.CAP_OPENOLDFILE;
            lblExitCaption.Text = Strings.CAP_EXIT;
            btnCollect.Text = Strings.BTN_COLLECT;
            btnSavedFiles.Text = Strings.BTN_SAVEDFILES;
            btnExit.Text = Strings.BTN_EXIT;
        }

        public override void InitControl()
        {
            base.InitControl();
            frmMain.EnableMenus();
            // Rebuilt on every activation, so a laser or port changed elsewhere appears the next
            // time this menu is shown. With CommPort "COM3", for example, the line is the laser
            // name, four spaces, the port caption, ": " and "COM3".
            lblSystemStatus.Text = frmMain.LaserDescriptionSetting.Name + "    " + Strings.CAP_COMMPORT + ": " + frmMain.CommPort;
        }

        private void btnCollect_Click(object sender, EventArgs e)
        {
            // The collect test reaches the Collect view through this forwarding.
            frmMain.mnuCollect_Click(sender, e);
        }

        private void btnSavedFiles_Click(object sender, EventArgs e)
        {
            frmMain.tsbOpen_Click(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            frmMain.mnuMenuExit_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.lblCollectCaption = new Label();
            this.lblOpenCaption = new Label();
            this.lblExitCaption = new Label();
            this.lblSystemStatus = new Label();
            this.btnCollect = new fcBlueButton();
            this.btnSavedFiles = new fcBlueButton();
            this.btnExit = new fcBlueButton();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.lblCollectCaption);
            this.SC.Panel2.Controls.Add(this.btnCollect);
            this.SC.Panel2.Controls.Add(this.lblOpenCaption);
            this.SC.Panel2.Controls.Add(this.btnSavedFiles);
            this.SC.Panel2.Controls.Add(this.lblExitCaption);
            this.SC.Panel2.Controls.Add(this.btnExit);
            this.SC.Panel2.Controls.Add(this.lblSystemStatus);
            // 
            // lblCollectCaption
            // 
            this.lblCollectCaption.Location = new Point(176, 100);
            this.lblCollectCaption.Name = "lblCollectCaption";
            this.lblCollectCaption.Size = new Size(300, 30);
            this.lblCollectCaption.TabIndex = 0;
            this.lblCollectCaption.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnCollect
            // 
            this.btnCollect.BackColor = Color.FromArgb(0, 96, 128);
            this.btnCollect.Location = new Point(490, 101);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new Size(140, 28);
            this.btnCollect.TabIndex = 1;
            this.btnCollect.Click += new EventHandler(this.btnCollect_Click);
            // 
            // lblOpenCaption
            // 
            this.lblOpenCaption.Location = new Point(176, 150);
            this.lblOpenCaption.Name = "lblOpenCaption";
            this.lblOpenCaption.Size = new Size(300, 30);
            this.lblOpenCaption.TabIndex = 2;
            this.lblOpenCaption.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSavedFiles
            // 
            this.btnSavedFiles.BackColor = Color.FromArgb(0, 96, 128);
            this.btnSavedFiles.Location = new Point(490, 151);
            this.btnSavedFiles.Name = "btnSavedFiles";
            this.btnSavedFiles.Size = new Size(140, 28);
            this.btnSavedFiles.TabIndex = 3;
            this.btnSavedFiles.Click += new EventHandler(this.btnSavedFiles_Click);
            // 
            // lblExitCaption
            // 
            this.lblExitCaption.Location = new Point(176, 200);
            this.lblExitCaption.Name = "lblExitCaption";
            this.lblExitCaption.Size = new Size(300, 30);
            this.lblExitCaption.TabIndex = 4;
            this.lblExitCaption.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.FromArgb(0, 96, 128);
            this.btnExit.Location = new Point(490, 201);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(140, 28);
            this.btnExit.TabIndex = 5;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // lblSystemStatus
            // 
            this.lblSystemStatus.Location = new Point(176, 280);
            this.lblSystemStatus.Name = "lblSystemStatus";
            this.lblSystemStatus.Size = new Size(454, 30);
            this.lblSystemStatus.TabIndex = 6;
            this.lblSystemStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlMainMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctlMainMenu";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
