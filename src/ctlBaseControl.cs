/*
 * Provides a shared base for the program's tab controls. The constructor builds a horizontal split
 * container whose fixed 30-pixel top panel holds the caption label and whose lower panel holds
 * each derived control's fields. Derived controls override InitControl, ProcessLaserData and
 * StopCollecting, and frmMain must be assigned before SSREPORTDIR or strUnits are read. Helpers
 * format numbers, pad text with spaces, ask OK/Cancel questions, and reset or check the fcVTextBox
 * fields placed in the lower panel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace SpeedStatPC
{
    public class ctlBaseControl : UserControl
    {  // Base class for the tab Control classes used in the Speedstat
        /// <summary>
        /// Brand colour for the caption text and for SC's background, which only shows through the
        /// one-pixel splitter because both panels are painted WhiteSmoke.
        /// </summary>
        private static Color LTIblue = Color.FromArgb( 0, 96, 127);
        private static Color LTIred = Color.FromArgb(168, 51, 56);
        protected string m_Caption;
        protected bool m_Modal;
        public Boolean bCollecting = false;
        public frmMainForm frmMain;
        public frmMainForm.SerialReturnCode SerialReturn;
        protected CultureInfo USA = new CultureInfo("en-US");
        public string SSDATADIR = Program.SSDATADIR;
        public StreamWriter SW;
        public SplitContainer SC;
        public Label lblControlCaption;
        private IContainer components = null;

        public ctlBaseControl()
        {
            // Must run first, since it creates SC and lblControlCaption; the lines below then
            // replace the designer's Firebrick caption colour.
            InitializeComponent();
            m_Caption = "Default title";
            m_Modal = false;
            lblControlCaption.ForeColor = LTIblue;
            DoubleBuffered = true;
            SC.BackColor = LTIblue;
            SC.Panel1.BackColor = Color.WhiteSmoke;
            SC.Panel2.BackColor = Color.WhiteSmoke;
        }
        public virtual void InitControl() { }

        public string SSREPORTDIR  // Gets the directory that contains the files associated with the current ltiSS file
        {
            get
            {
                // With no file loaded the shared report folder is returned; otherwise a subfolder
                // named after the file's CleanFileName is created on first access and returned.
                if (frmMain.cFile == null) return Program.SSREPORTDIR;
                else
                {
                    string strDir = Program.SSREPORTDIR + frmMain.cFile.CleanFileName + "//";
                    
                    if (!Directory.Exists(strDir)) Directory.CreateDirectory(strDir);
                    return strDir;
                }
            }
        }

        public virtual string ControlCaption
        {
            get 
            {
                return m_Caption;
            }
            set
            {
                // Keeps the stored caption and the visible label in step; writing
                // lblControlCaption.Text directly would leave m_Caption stale.
                m_Caption = value;
                lblControlCaption.Text = value;
            }
        }

        public virtual void ProcessLaserData() { }

        public virtual void StopCollecting() { }

        protected Boolean Confirm(String prompt) 
        {
            DialogResult dr;
            using (new DialogCenteringService(this))	// Center to frmMain
            {
               dr = MessageBox.Show(prompt, Strings.APP_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            // Only OK counts as consent; Cancel or closing the box returns false.
            return dr == DialogResult.OK;
        }

        protected Boolean Confirm(String prompt, String title)
        {
            DialogResult dr;
            using (new DialogCenteringService(this))	// Center to frmMain
            {
                dr = MessageBox.Show(prompt, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            return dr == DialogResult.OK;
        }

        public Boolean IsModal {
            get {
                return m_Modal;
            }
            set {
                m_Modal = value;
            }
        }

        public string FormatNum(double value)
        {
            // NaN shows as 0.00 instead of the culture's NaN text; other values round to two
            // places in the current culture, so 3.456 gives 3.46.
            if (double.IsNaN(value)) return "0.00";
            else return value.ToString("0.00");
        }

        public string FormatNum(double value, int decimals)
        {
            // decimals builds a fixed-point format: 2 gives "F2", turning 3.456 into 3.46; NaN
            // gives a plain 0 whatever the count.
            if (double.IsNaN(value)) return "0";
            else return value.ToString("F" + decimals.ToString());
        }

        public string PadStringLeft(string strX, int TargetLen)
        {
            // "42" with TargetLen 5 gets three leading spaces; text already longer is returned
            // whole, never truncated.
            return Space(Math.Max(TargetLen - strX.Length, 0)) + strX;
        }

        public string PadStringRight(string strX, int TargetLen)
        {
            return strX + Space(Math.Max(TargetLen - strX.Length, 0));
        }

        public string Space(int count)
        {
            if (count == 0) return "";
            else return new string(' ', count);
        }

        public string strUnits()
        {
            return " " + (frmMain.bKph ? "Kph" : "Mph");
        }

        protected string FPInputBox(String prompt, String defaultText, fcVTextBox.Vtype vtype)
        {
            String strT = "";

            frmInputText frm = new frmInputText();
            frm.ShowDialog();
            frm.Dispose();
            return strT;
        }

        protected void ClearBackgrounds()
        {
            // Only direct children of the lower panel are visited, and the exact type test skips
            // subclasses of fcVTextBox.
            foreach (Control c in SC.Panel2.Controls) {
                if(c.GetType() == typeof(fcVTextBox)) {
                    ((fcVTextBox)c).BackColor = Color.White;
                }
            }
        }

        protected Boolean ValidateForm
        {
            get
            {
                foreach (Control c in SC.Panel2.Controls)
                {
                    if (c.GetType() == typeof(fcVTextBox))
                    {
                        // Stops at the first field whose Valid() is false, so later fields are not
                        // checked.
                        if (!((fcVTextBox)c).Valid()) return false;
                    }
                }
                return true;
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
            this.SC = new SplitContainer();
            this.lblControlCaption = new Label();
            ((ISupportInitialize)(this.SC)).BeginInit();
            this.SC.Panel1.SuspendLayout();
            this.SC.SuspendLayout();
            this.SuspendLayout();
            // 
            // SC
            // 
            this.SC.BackColor = SystemColors.Control;
            this.SC.Dock = DockStyle.Fill;
            this.SC.FixedPanel = FixedPanel.Panel1;
            this.SC.IsSplitterFixed = true;
            this.SC.Location = new Point(0, 0);
            this.SC.Name = "SC";
            this.SC.Orientation = Orientation.Horizontal;
            // 
            // SC.Panel1
            // 
            this.SC.Panel1.Controls.Add(this.lblControlCaption);
            this.SC.Panel1.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SC.Panel1MinSize = 30;
            // 
            // SC.Panel2
            // 
            this.SC.Panel2.BackgroundImageLayout = ImageLayout.None;
            this.SC.Panel2.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SC.Size = new Size(909, 617);
            this.SC.SplitterDistance = 30;
            this.SC.SplitterWidth = 1;
            this.SC.TabIndex = 1;
            // 
            // lblControlCaption
            // 
            this.lblControlCaption.Dock = DockStyle.Fill;
            this.lblControlCaption.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblControlCaption.ForeColor = Color.Firebrick;
            this.lblControlCaption.Location = new Point(0, 0);
            this.lblControlCaption.Name = "lblControlCaption";
            this.lblControlCaption.Size = new Size(909, 30);
            this.lblControlCaption.TabIndex = 0;
            this.lblControlCaption.Text = "Base Control Caption";
            this.lblControlCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlBaseControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.SC);
            this.Name = "ctlBaseControl";
            this.Size = new Size(909, 617);
            this.SC.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
