/*
 * Lists the loaded file's measurement records in a details ListView and lets the user delete one
 * after confirmation, then rewrites the file. InitControl must be called after frmMain and its
 * cFile are set; it rebuilds the columns and fills one row per record. Close hides the control and
 * returns to the main menu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SpeedStatPC
{
    public partial class ctlMeasurements : ctlBaseControl
    {
        private fcBlueButton btnClose;
        private fcBlueButton btnDelete;
        private ListView LV;
        private Label lblMeasurementsCaption;
        private System.ComponentModel.IContainer components = null;

        public ctlMeasurements()
        {
            // The base constructor has already created SC, so this designer code can add its
            // controls to SC.Panel2.
            InitializeComponent();
            lblMeasurementsCaption.Text = Strings.TXT_MEASUREMENTS;
            btnDelete.Text = Strings.BTN_DELETE;
            btnClose.Text = Strings.BTN_CLOSE;

            // list items use the default rendering; only the headers are owner drawn
            LV.DrawItem += (sender, e) => { e.DrawDefault = true; };
        }

        public override void InitControl()
        {
            base.InitControl();
            lblControlCaption.Text = frmMain.cFile.strFileName;

            LV.Columns.Clear();
            LV.Columns.Add("#", 60, HorizontalAlignment.Right);
            LV.Columns.Add(Strings.TXT_DATE, 170, HorizontalAlignment.Left);
            LV.Columns.Add(Strings.TXT_SPEED + " ", 80, HorizontalAlignment.Right);
            LV.Columns.Add(Strings.TXT_DISTANCE + " ", 90, HorizontalAlignment.Right);

            RefreshRecordList();
        }

        void RefreshRecordList()
        {
            LV.Items.Clear();
            if (frmMain.cFile.Records.Count == 0) return;

            // Row numbers are 1-based positions in Records, which btnDelete_Click turns back into
            // an index; three records show as 1, 2, 3.
            var item = 1;
            foreach (Record record in frmMain.cFile.Records)
            {
                LV.Items.Add(new ListViewItem(new string[] { (item++).ToString(), record.DateRecordedString, record.Speed.ToString(), record.Range.ToString() }));
            }
        }

        void btnDelete_Click(object sender, EventArgs e) 
        {
            if(LV.SelectedItems.Count == 0) return;
     
            var item = LV.SelectedItems[0].Text;
            if(MessageBox.Show(Strings.QRY_DELETERECORD + " " + item + Strings.QRY_QUESTIONMARK, Strings.APP_TITLE, MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            // Row "3" maps to Records[2]; the list is then rebuilt so the remaining rows are
            // renumbered from 1.
            var index = int.Parse(item) - 1;
            frmMain.cFile.Records.RemoveAt(index);
            RefreshRecordList();
            frmMain.cFile.WriteLTISSfile();
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            frmMain.ActivateControl(frmMain.MainMenu);
        }

        void LV_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers of columns 0 and 1 are left-aligned and the speed and distance headers
            // right-aligned, in a bold font two units smaller than the list's.
            using (var format = new StringFormat { Alignment = e.ColumnIndex < 2 ? StringAlignment.Near : StringAlignment.Far })
            {
                using (var font = new Font(e.Font.Name, e.Font.Size - 2, FontStyle.Bold))
                {
                    e.Graphics.DrawString(e.Header.Text, font, Brushes.Black, e.Bounds, format);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDelete = new fcBlueButton();
            this.btnClose = new fcBlueButton();
            this.LV = new ListView();
            this.lblMeasurementsCaption = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.Panel2.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.Controls.Add(this.lblMeasurementsCaption);
            this.SC.Panel2.Controls.Add(this.LV);
            this.SC.Panel2.Controls.Add(this.btnClose);
            this.SC.Panel2.Controls.Add(this.btnDelete);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(0, 96, 128);
            this.btnDelete.Location = new Point(627, 106);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(120, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(0, 96, 128);
            this.btnClose.Location = new Point(627, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // LV
            // 
            this.LV.FullRowSelect = true;
            this.LV.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.LV.Location = new Point(190, 106);
            this.LV.MultiSelect = false;
            this.LV.Name = "LV";
            this.LV.OwnerDraw = true;
            this.LV.Size = new Size(427, 335);
            this.LV.TabIndex = 4;
            this.LV.UseCompatibleStateImageBehavior = false;
            this.LV.View = View.Details;
            this.LV.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.LV_DrawColumnHeader);
            // 
            // lblMeasurementsCaption
            // 
            this.lblMeasurementsCaption.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasurementsCaption.Location = new Point(187, 77);
            this.lblMeasurementsCaption.Name = "lblMeasurementsCaption";
            this.lblMeasurementsCaption.Size = new Size(430, 23);
            this.lblMeasurementsCaption.TabIndex = 8;
            this.lblMeasurementsCaption.Text = "Measurements";
            this.lblMeasurementsCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlMeasurements
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctlMeasurements";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
