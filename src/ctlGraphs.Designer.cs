using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpeedStatPC
{
    partial class ctlGraphs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new SpeedStatPC.fcBlueButton();
            this.PBnormal = new System.Windows.Forms.PictureBox();
            this.PBcumulative = new System.Windows.Forms.PictureBox();
            this.lblNormalCaption = new System.Windows.Forms.Label();
            this.lblCumulativeCaption = new System.Windows.Forms.Label();
            this.btnPrintNormalGraph = new SpeedStatPC.fcBlueButton();
            this.btnSaveNormalGraph = new SpeedStatPC.fcBlueButton();
            this.btnPrintCumGraph = new SpeedStatPC.fcBlueButton();
            this.btnSaveCumGraph = new SpeedStatPC.fcBlueButton();
            this.lblNormalYmin = new System.Windows.Forms.Label();
            this.lblNormalYhalf = new System.Windows.Forms.Label();
            this.lblNormalYmax = new System.Windows.Forms.Label();
            this.lblCumYmax = new System.Windows.Forms.Label();
            this.lblCumYhalf = new System.Windows.Forms.Label();
            this.lblCumYmin = new System.Windows.Forms.Label();
            this.lblNormalXmin = new System.Windows.Forms.Label();
            this.lblNormalX25 = new System.Windows.Forms.Label();
            this.lblNormalX50 = new System.Windows.Forms.Label();
            this.lblNormalX75 = new System.Windows.Forms.Label();
            this.lblNormalXmax = new System.Windows.Forms.Label();
            this.lblCumXmax = new System.Windows.Forms.Label();
            this.lblCumX75 = new System.Windows.Forms.Label();
            this.lblCumX50 = new System.Windows.Forms.Label();
            this.lblCumX25 = new System.Windows.Forms.Label();
            this.lblCumXmin = new System.Windows.Forms.Label();
            this.lblCountNormal = new SpeedStatPC.FormControls.fcVerticalLabel();
            this.lblCumPercent = new SpeedStatPC.FormControls.fcVerticalLabel();
            this.lblNormalSpeed = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboDirection = new System.Windows.Forms.ComboBox();
            this.lblDirectionFilter = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBnormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBcumulative)).BeginInit();
            this.SuspendLayout();
            // 
            // SC
            // 
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.lblDirectionFilter);
            this.SC.Panel2.Controls.Add(this.cboDirection);
            this.SC.Panel2.Controls.Add(this.label1);
            this.SC.Panel2.Controls.Add(this.lblNormalSpeed);
            this.SC.Panel2.Controls.Add(this.lblCumPercent);
            this.SC.Panel2.Controls.Add(this.lblCountNormal);
            this.SC.Panel2.Controls.Add(this.lblCumXmax);
            this.SC.Panel2.Controls.Add(this.lblCumX75);
            this.SC.Panel2.Controls.Add(this.lblCumX50);
            this.SC.Panel2.Controls.Add(this.lblCumX25);
            this.SC.Panel2.Controls.Add(this.lblCumXmin);
            this.SC.Panel2.Controls.Add(this.lblNormalXmax);
            this.SC.Panel2.Controls.Add(this.lblNormalX75);
            this.SC.Panel2.Controls.Add(this.lblNormalX50);
            this.SC.Panel2.Controls.Add(this.lblNormalX25);
            this.SC.Panel2.Controls.Add(this.lblNormalXmin);
            this.SC.Panel2.Controls.Add(this.lblCumYmax);
            this.SC.Panel2.Controls.Add(this.lblCumYhalf);
            this.SC.Panel2.Controls.Add(this.lblCumYmin);
            this.SC.Panel2.Controls.Add(this.lblNormalYmax);
            this.SC.Panel2.Controls.Add(this.lblNormalYhalf);
            this.SC.Panel2.Controls.Add(this.lblNormalYmin);
            this.SC.Panel2.Controls.Add(this.btnPrintCumGraph);
            this.SC.Panel2.Controls.Add(this.btnSaveCumGraph);
            this.SC.Panel2.Controls.Add(this.btnPrintNormalGraph);
            this.SC.Panel2.Controls.Add(this.btnSaveNormalGraph);
            this.SC.Panel2.Controls.Add(this.lblCumulativeCaption);
            this.SC.Panel2.Controls.Add(this.lblNormalCaption);
            this.SC.Panel2.Controls.Add(this.PBcumulative);
            this.SC.Panel2.Controls.Add(this.PBnormal);
            this.SC.Panel2.Controls.Add(this.btnClose);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnClose.Location = new System.Drawing.Point(754, 520);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(114, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PBnormal
            // 
            this.PBnormal.BackColor = System.Drawing.Color.White;
            this.PBnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PBnormal.Location = new System.Drawing.Point(47, 59);
            this.PBnormal.Name = "PBnormal";
            this.PBnormal.Size = new System.Drawing.Size(376, 372);
            this.PBnormal.TabIndex = 4;
            this.PBnormal.TabStop = false;
            // 
            // PBcumulative
            // 
            this.PBcumulative.BackColor = System.Drawing.Color.White;
            this.PBcumulative.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PBcumulative.Location = new System.Drawing.Point(492, 59);
            this.PBcumulative.Name = "PBcumulative";
            this.PBcumulative.Size = new System.Drawing.Size(376, 372);
            this.PBcumulative.TabIndex = 5;
            this.PBcumulative.TabStop = false;
            // 
            // lblNormalCaption
            // 
            this.lblNormalCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNormalCaption.Location = new System.Drawing.Point(47, 33);
            this.lblNormalCaption.Name = "lblNormalCaption";
            this.lblNormalCaption.Size = new System.Drawing.Size(376, 23);
            this.lblNormalCaption.TabIndex = 6;
            this.lblNormalCaption.Text = "Normal Distribution";
            this.lblNormalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumulativeCaption
            // 
            this.lblCumulativeCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCumulativeCaption.Location = new System.Drawing.Point(492, 33);
            this.lblCumulativeCaption.Name = "lblCumulativeCaption";
            this.lblCumulativeCaption.Size = new System.Drawing.Size(376, 23);
            this.lblCumulativeCaption.TabIndex = 7;
            this.lblCumulativeCaption.Text = "Cumulative Distribution";
            this.lblCumulativeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrintNormalGraph
            // 
            this.btnPrintNormalGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnPrintNormalGraph.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintNormalGraph.Location = new System.Drawing.Point(173, 476);
            this.btnPrintNormalGraph.Name = "btnPrintNormalGraph";
            this.btnPrintNormalGraph.Size = new System.Drawing.Size(114, 28);
            this.btnPrintNormalGraph.TabIndex = 21;
            this.btnPrintNormalGraph.Text = "Print Graph";
            this.btnPrintNormalGraph.Click += new System.EventHandler(this.btnPrintNormalGraph_Click);
            // 
            // btnSaveNormalGraph
            // 
            this.btnSaveNormalGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnSaveNormalGraph.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveNormalGraph.Location = new System.Drawing.Point(50, 476);
            this.btnSaveNormalGraph.Name = "btnSaveNormalGraph";
            this.btnSaveNormalGraph.Size = new System.Drawing.Size(117, 28);
            this.btnSaveNormalGraph.TabIndex = 20;
            this.btnSaveNormalGraph.Text = "Save Graph";
            this.btnSaveNormalGraph.Click += new System.EventHandler(this.SaveGraphNormal);
            // 
            // btnPrintCumGraph
            // 
            this.btnPrintCumGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnPrintCumGraph.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintCumGraph.Location = new System.Drawing.Point(754, 476);
            this.btnPrintCumGraph.Name = "btnPrintCumGraph";
            this.btnPrintCumGraph.Size = new System.Drawing.Size(114, 28);
            this.btnPrintCumGraph.TabIndex = 23;
            this.btnPrintCumGraph.Text = "Print Graph";
            this.btnPrintCumGraph.Click += new System.EventHandler(this.btnPrintCumGraph_Click);
            // 
            // btnSaveCumGraph
            // 
            this.btnSaveCumGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnSaveCumGraph.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveCumGraph.Location = new System.Drawing.Point(631, 476);
            this.btnSaveCumGraph.Name = "btnSaveCumGraph";
            this.btnSaveCumGraph.Size = new System.Drawing.Size(117, 28);
            this.btnSaveCumGraph.TabIndex = 22;
            this.btnSaveCumGraph.Text = "Save Graph";
            this.btnSaveCumGraph.Click += new System.EventHandler(this.SaveGraphCumulative);
            // 
            // lblNormalYmin
            // 
            this.lblNormalYmin.Location = new System.Drawing.Point(29, 413);
            this.lblNormalYmin.Name = "lblNormalYmin";
            this.lblNormalYmin.Size = new System.Drawing.Size(16, 17);
            this.lblNormalYmin.TabIndex = 24;
            this.lblNormalYmin.Text = "0";
            this.lblNormalYmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNormalYhalf
            // 
            this.lblNormalYhalf.Location = new System.Drawing.Point(20, 236);
            this.lblNormalYhalf.Name = "lblNormalYhalf";
            this.lblNormalYhalf.Size = new System.Drawing.Size(25, 17);
            this.lblNormalYhalf.TabIndex = 25;
            this.lblNormalYhalf.Text = "50";
            this.lblNormalYhalf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNormalYmax
            // 
            this.lblNormalYmax.Location = new System.Drawing.Point(11, 59);
            this.lblNormalYmax.Name = "lblNormalYmax";
            this.lblNormalYmax.Size = new System.Drawing.Size(34, 17);
            this.lblNormalYmax.TabIndex = 26;
            this.lblNormalYmax.Text = "100";
            this.lblNormalYmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCumYmax
            // 
            this.lblCumYmax.Location = new System.Drawing.Point(458, 59);
            this.lblCumYmax.Name = "lblCumYmax";
            this.lblCumYmax.Size = new System.Drawing.Size(34, 17);
            this.lblCumYmax.TabIndex = 29;
            this.lblCumYmax.Text = "100";
            this.lblCumYmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCumYhalf
            // 
            this.lblCumYhalf.Location = new System.Drawing.Point(467, 236);
            this.lblCumYhalf.Name = "lblCumYhalf";
            this.lblCumYhalf.Size = new System.Drawing.Size(25, 17);
            this.lblCumYhalf.TabIndex = 28;
            this.lblCumYhalf.Text = "50";
            this.lblCumYhalf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCumYmin
            // 
            this.lblCumYmin.Location = new System.Drawing.Point(476, 413);
            this.lblCumYmin.Name = "lblCumYmin";
            this.lblCumYmin.Size = new System.Drawing.Size(16, 17);
            this.lblCumYmin.TabIndex = 27;
            this.lblCumYmin.Text = "0";
            this.lblCumYmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNormalXmin
            // 
            this.lblNormalXmin.Location = new System.Drawing.Point(45, 436);
            this.lblNormalXmin.Name = "lblNormalXmin";
            this.lblNormalXmin.Size = new System.Drawing.Size(36, 17);
            this.lblNormalXmin.TabIndex = 30;
            this.lblNormalXmin.Text = "0";
            this.lblNormalXmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNormalX25
            // 
            this.lblNormalX25.Location = new System.Drawing.Point(120, 436);
            this.lblNormalX25.Name = "lblNormalX25";
            this.lblNormalX25.Size = new System.Drawing.Size(40, 17);
            this.lblNormalX25.TabIndex = 31;
            this.lblNormalX25.Text = "25";
            this.lblNormalX25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNormalX50
            // 
            this.lblNormalX50.Location = new System.Drawing.Point(205, 436);
            this.lblNormalX50.Name = "lblNormalX50";
            this.lblNormalX50.Size = new System.Drawing.Size(36, 17);
            this.lblNormalX50.TabIndex = 32;
            this.lblNormalX50.Text = "50";
            this.lblNormalX50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNormalX75
            // 
            this.lblNormalX75.Location = new System.Drawing.Point(294, 436);
            this.lblNormalX75.Name = "lblNormalX75";
            this.lblNormalX75.Size = new System.Drawing.Size(40, 17);
            this.lblNormalX75.TabIndex = 33;
            this.lblNormalX75.Text = "75";
            this.lblNormalX75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNormalXmax
            // 
            this.lblNormalXmax.Location = new System.Drawing.Point(390, 436);
            this.lblNormalXmax.Name = "lblNormalXmax";
            this.lblNormalXmax.Size = new System.Drawing.Size(36, 17);
            this.lblNormalXmax.TabIndex = 34;
            this.lblNormalXmax.Text = "200";
            this.lblNormalXmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCumXmax
            // 
            this.lblCumXmax.Location = new System.Drawing.Point(836, 436);
            this.lblCumXmax.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCumXmax.Name = "lblCumXmax";
            this.lblCumXmax.Size = new System.Drawing.Size(35, 17);
            this.lblCumXmax.TabIndex = 39;
            this.lblCumXmax.Text = "200";
            this.lblCumXmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCumX75
            // 
            this.lblCumX75.Location = new System.Drawing.Point(730, 436);
            this.lblCumX75.Name = "lblCumX75";
            this.lblCumX75.Size = new System.Drawing.Size(44, 17);
            this.lblCumX75.TabIndex = 38;
            this.lblCumX75.Text = "75";
            this.lblCumX75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumX50
            // 
            this.lblCumX50.Location = new System.Drawing.Point(643, 436);
            this.lblCumX50.Name = "lblCumX50";
            this.lblCumX50.Size = new System.Drawing.Size(44, 17);
            this.lblCumX50.TabIndex = 37;
            this.lblCumX50.Text = "50";
            this.lblCumX50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumX25
            // 
            this.lblCumX25.Location = new System.Drawing.Point(561, 436);
            this.lblCumX25.Name = "lblCumX25";
            this.lblCumX25.Size = new System.Drawing.Size(37, 17);
            this.lblCumX25.TabIndex = 36;
            this.lblCumX25.Text = "25";
            this.lblCumX25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCumXmin
            // 
            this.lblCumXmin.Location = new System.Drawing.Point(491, 436);
            this.lblCumXmin.Name = "lblCumXmin";
            this.lblCumXmin.Size = new System.Drawing.Size(38, 17);
            this.lblCumXmin.TabIndex = 35;
            this.lblCumXmin.Text = "0";
            this.lblCumXmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCountNormal
            // 
            this.lblCountNormal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountNormal.Location = new System.Drawing.Point(23, 115);
            this.lblCountNormal.Name = "lblCountNormal";
            this.lblCountNormal.Size = new System.Drawing.Size(22, 73);
            this.lblCountNormal.TabIndex = 40;
            this.lblCountNormal.Text = "Count";
            // 
            // lblCumPercent
            // 
            this.lblCumPercent.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCumPercent.Location = new System.Drawing.Point(470, 117);
            this.lblCumPercent.Name = "lblCumPercent";
            this.lblCumPercent.Size = new System.Drawing.Size(22, 73);
            this.lblCumPercent.TabIndex = 41;
            this.lblCumPercent.Text = "Cum%";
            // 
            // lblNormalSpeed
            // 
            this.lblNormalSpeed.Location = new System.Drawing.Point(330, 431);
            this.lblNormalSpeed.Name = "lblNormalSpeed";
            this.lblNormalSpeed.Size = new System.Drawing.Size(60, 26);
            this.lblNormalSpeed.TabIndex = 42;
            this.lblNormalSpeed.Text = "Speed";
            this.lblNormalSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(774, 431);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 26);
            this.label1.TabIndex = 43;
            this.label1.Text = "Speed";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDirection
            // 
            this.cboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDirection.FormattingEnabled = true;
            this.cboDirection.Location = new System.Drawing.Point(439, 478);
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.Size = new System.Drawing.Size(155, 26);
            this.cboDirection.TabIndex = 44;
            this.cboDirection.SelectedIndexChanged += new System.EventHandler(this.cboDirection_SelectedIndexChanged);
            // 
            // lblDirectionFilter
            // 
            this.lblDirectionFilter.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectionFilter.Location = new System.Drawing.Point(299, 480);
            this.lblDirectionFilter.Name = "lblDirectionFilter";
            this.lblDirectionFilter.Size = new System.Drawing.Size(138, 24);
            this.lblDirectionFilter.TabIndex = 47;
            this.lblDirectionFilter.Text = "Direction filter:";
            this.lblDirectionFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlGraphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlGraphs";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PBnormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBcumulative)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private fcBlueButton btnClose;
        private Label lblCumulativeCaption;
        private Label lblNormalCaption;
        private PictureBox PBcumulative;
        private PictureBox PBnormal;
        private fcBlueButton btnPrintCumGraph;
        private fcBlueButton btnSaveCumGraph;
        private fcBlueButton btnPrintNormalGraph;
        private fcBlueButton btnSaveNormalGraph;
        private Label lblCumYmax;
        private Label lblCumYhalf;
        private Label lblCumYmin;
        private Label lblNormalYmax;
        private Label lblNormalYhalf;
        private Label lblNormalYmin;
        private Label lblCumXmax;
        private Label lblCumX75;
        private Label lblCumX50;
        private Label lblCumX25;
        private Label lblCumXmin;
        private Label lblNormalXmax;
        private Label lblNormalX75;
        private Label lblNormalX50;
        private Label lblNormalX25;
        private Label lblNormalXmin;
        private FormControls.fcVerticalLabel lblCountNormal;
        private FormControls.fcVerticalLabel lblCumPercent;
        private Label label1;
        private Label lblNormalSpeed;
        private ComboBox cboDirection;
        private Label lblDirectionFilter;
    }
}
