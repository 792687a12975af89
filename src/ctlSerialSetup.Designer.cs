namespace SpeedStatPC
{
    partial class ctlSerialSetup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLaserDataCaption = new System.Windows.Forms.Label();
            this.txtLaserData = new SpeedStatPC.fcVTextBox();
            this.lblCommPortCaption = new System.Windows.Forms.Label();
            this.cboCommPort = new System.Windows.Forms.ComboBox();
            this.btnClose = new SpeedStatPC.fcBlueButton();
            this.cboLaser = new System.Windows.Forms.ComboBox();
            this.lblInputCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            // 
            // btnHelp
            // 
            // 
            // lblControlCaption
            // 
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.cboLaser);
            this.SC.Panel2.Controls.Add(this.lblInputCaption);
            this.SC.Panel2.Controls.Add(this.btnClose);
            this.SC.Panel2.Controls.Add(this.cboCommPort);
            this.SC.Panel2.Controls.Add(this.lblCommPortCaption);
            this.SC.Panel2.Controls.Add(this.txtLaserData);
            this.SC.Panel2.Controls.Add(this.lblLaserDataCaption);
            // 
            // lblLaserDataCaption
            // 
            this.lblLaserDataCaption.AutoSize = true;
            this.lblLaserDataCaption.Location = new System.Drawing.Point(235, 185);
            this.lblLaserDataCaption.Name = "lblLaserDataCaption";
            this.lblLaserDataCaption.Size = new System.Drawing.Size(82, 18);
            this.lblLaserDataCaption.TabIndex = 0;
            this.lblLaserDataCaption.Text = "Laser data:";
            this.lblLaserDataCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLaserData
            // 
            this.txtLaserData.BackColor = System.Drawing.Color.White;
            this.txtLaserData.Location = new System.Drawing.Point(237, 210);
            this.txtLaserData.Name = "txtLaserData";
            this.txtLaserData.ReadOnly = true;
            this.txtLaserData.Size = new System.Drawing.Size(399, 26);
            this.txtLaserData.TabIndex = 1;
            this.txtLaserData.Text = "0";
            this.txtLaserData.ValidationType = SpeedStatPC.fcVTextBox.Vtype.None;
            this.txtLaserData.ValueAsDouble = 0;
            this.txtLaserData.ValueAsSpeed = 0;
            // 
            // lblCommPortCaption
            // 
            this.lblCommPortCaption.Location = new System.Drawing.Point(194, 259);
            this.lblCommPortCaption.Name = "lblCommPortCaption";
            this.lblCommPortCaption.Size = new System.Drawing.Size(131, 23);
            this.lblCommPortCaption.TabIndex = 2;
            this.lblCommPortCaption.Text = "Comm port:";
            this.lblCommPortCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCommPort
            // 
            this.cboCommPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCommPort.FormattingEnabled = true;
            this.cboCommPort.Location = new System.Drawing.Point(331, 256);
            this.cboCommPort.Name = "cboCommPort";
            this.cboCommPort.Size = new System.Drawing.Size(91, 26);
            this.cboCommPort.TabIndex = 3;
            this.cboCommPort.SelectedIndexChanged += new System.EventHandler(this.cboCommPort_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnClose.Location = new System.Drawing.Point(543, 297);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 27);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboLaser
            // 
            this.cboLaser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLaser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLaser.FormattingEnabled = true;
            this.cboLaser.Location = new System.Drawing.Point(331, 297);
            this.cboLaser.Name = "cboLaser";
            this.cboLaser.Size = new System.Drawing.Size(195, 26);
            this.cboLaser.TabIndex = 14;
            this.cboLaser.SelectedIndexChanged += new System.EventHandler(this.cboLaser_SelectedIndexChanged);
            // 
            // lblInputCaption
            // 
            this.lblInputCaption.Location = new System.Drawing.Point(217, 294);
            this.lblInputCaption.Name = "lblInputCaption";
            this.lblInputCaption.Size = new System.Drawing.Size(112, 30);
            this.lblInputCaption.TabIndex = 13;
            this.lblInputCaption.Text = "Input:";
            this.lblInputCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlSerialSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlSerialSetup";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            this.SC.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLaserDataCaption;
        private fcVTextBox txtLaserData;
        private System.Windows.Forms.ComboBox cboCommPort;
        private System.Windows.Forms.Label lblCommPortCaption;
        private fcBlueButton btnClose;
        private System.Windows.Forms.ComboBox cboLaser;
        private System.Windows.Forms.Label lblInputCaption;
    }
}
