/*
 * Lists the saved data files with vehicle count and location, and lets the user open one, delete
 * one or go back to the main menu. InitControl rebuilds the columns and calls RefreshFileList,
 * which reads each file's header into a throwaway object. Open instead reads the chosen file fully
 * into the shared frmMain.cFile and switches to the collect screen or the summary screen,
 * depending on whether the file holds vehicles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SpeedStatPC
{
    public partial class ctlSavedFiles : ctlBaseControl
    {
        public ctlSavedFiles()
        {
            InitializeComponent();
            lblControlCaption.Text = Strings.BTN_SAVEDFILES;
            btnOpen.Text =   Strings.BTN_OPEN;
            btnDelete.Text = Strings.BTN_DELETE;
            btnClose.Text =  Strings.BTN_CLOSE;
            // The list is owner-drawn so that the column headers can be styled; this tells the
            // list to paint its rows itself.
            LV.DrawItem += delegate (object sender, DrawListViewItemEventArgs e) { e.DrawDefault = true; };
        }

        public override void InitControl()
        {
            base.InitControl();
            // Columns are cleared first so repeated calls do not add duplicates; the widths total
            // 470, inside the list's 494-pixel width.
            LV.Columns.Clear();
            LV.Columns.Add(Strings.TXT_FILE, 210,HorizontalAlignment.Left);
            LV.Columns.Add(Strings.TXT_VEHICLES, 90, HorizontalAlignment.Right);
            LV.Columns.Add(Strings.TXT_LOCATION, 170, HorizontalAlignment.Left);
            RefreshFileList();
        }

        private void RefreshFileList()
        {
            LV.Items.Clear();
            // An empty folder leaves the list empty; the file set is fetched again for the loop.
            if (SpeedStatFile.SpeedStatFiles(SSDATADIR).Count == 0) return;
            foreach (string ThisFile in SpeedStatFile.SpeedStatFiles(SSDATADIR))
            {
                // Each header is read into the list's own file object, so the open file stays open.
                SpeedStatFile listFile = new SpeedStatFile();
                if (listFile.ReadFile(ThisFile,true))
                {
                    LV.Items.Add(new
                    ListViewItem(new string[] { listFile.strFileName, listFile.iCars.ToString(), listFile.strLocation }));
                }
                else
                {
                    MessageBox.Show(Strings.ERR_CORRUPTDATAFILE, Strings.APP_TITLE);
                    // A bad file is listed by name only, so that it can be deleted, and the files
                    // after it are still listed.
                    LV.Items.Add(new ListViewItem(new string[] { ThisFile, "", "" }));
                }
            }
        }

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            // Column 0 holds the file name, or for an unreadable file the string that
            // SpeedStatFiles returned for it.
            if (LV.SelectedItems.Count == 0) return;
            frmMain.cFile = new SpeedStatFile();
            string fname = LV.SelectedItems[0].Text;
            // cFile is replaced before reading, so if the read fails it holds the new, unread
            // object rather than the file that was open before.
            if (!frmMain.cFile.ReadFile(fname,false))
            {
                MessageBox.Show(Strings.ERR_CORRUPTDATAFILE, Strings.APP_TITLE);
            }
            else
            {
                this.Visible = false;
                // The laser saved with the file becomes the current setting before the next screen
                // is shown.
                Program.frmMain.LaserDescriptionSetting = frmMain.cFile.LaserDescription;
                // meaningful data, load collect or report
                if (frmMain.cFile.iCars == 0)
                {
                    frmMain.ActivateControl(frmMain.Collect);
                }
                else
                {
                    frmMain.ActivateControl(frmMain.Summary);
                }
            }


        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (LV.SelectedItems.Count == 0) return;
            string fname = LV.SelectedItems[0].Text;
            if (MessageBox.Show(Strings.QRY_DELETEFILE + " " + fname + Strings.QRY_QUESTIONMARK, Strings.APP_TITLE, MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            File.Delete(SSDATADIR + fname);
            // Deleting an .spb file also removes a .txt file of the same name beside it, if there
            // is one.
            if (fname.EndsWith(".spb")) // it's a binary file
            {
                fname = fname.Replace(".spb", ".txt");
                if (File.Exists(SSDATADIR + fname)) File.Delete(SSDATADIR + fname);
            }
            // Relisting picks up the removal and clears the selection.
            RefreshFileList();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            frmMain.ActivateControl(frmMain.MainMenu);
        }

        private void LV_DrawColumnHeader(System.Object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {

            // The column 1 (vehicles) header is centred and the others start at the left; the text
            // is bold and two points smaller than the list font, and the font and format are
            // disposed after drawing.
            using (var Sf = new StringFormat())
            {
                // center the middle column header
                Sf.Alignment = e.ColumnIndex == 1 ? StringAlignment.Center : StringAlignment.Near;
                // make 'em bold
                using (var f = new System.Drawing.Font(e.Font.Name, e.Font.Size - 2, FontStyle.Bold))
                {
                    e.Graphics.DrawString(e.Header.Text, f, Brushes.Black, e.Bounds, Sf);
                }
            }
        }
    }
}
