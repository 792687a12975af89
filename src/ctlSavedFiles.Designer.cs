namespace SpeedStatPC
{
    partial class ctlSavedFiles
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
            this.btnOpen = new SpeedStatPC.fcBlueButton();
            this.btnDelete = new SpeedStatPC.fcBlueButton();
            this.btnClose = new SpeedStatPC.fcBlueButton();
            this.LV = new System.Windows.Forms.ListView();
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
            this.SC.Panel2.Controls.Add(this.LV);
            this.SC.Panel2.Controls.Add(this.btnClose);
            this.SC.Panel2.Controls.Add(this.btnDelete);
            this.SC.Panel2.Controls.Add(this.btnOpen);
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnOpen.Location = new System.Drawing.Point(633, 106);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 28);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnDelete.Location = new System.Drawing.Point(633, 149);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(128)))));
            this.btnClose.Location = new System.Drawing.Point(633, 416);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LV
            // 
            this.LV.FullRowSelect = true;
            this.LV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LV.Location = new System.Drawing.Point(129, 106);
            this.LV.MultiSelect = false;
            this.LV.Name = "LV";
            this.LV.OwnerDraw = true;
            this.LV.Size = new System.Drawing.Size(494, 338);
            this.LV.TabIndex = 4;
            this.LV.UseCompatibleStateImageBehavior = false;
            this.LV.View = System.Windows.Forms.View.Details;
            this.LV.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.LV_DrawColumnHeader);
            // 
            // ctlSavedFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlSavedFiles";
            this.SC.Panel1.ResumeLayout(false);
            this.SC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC)).EndInit();
            this.SC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private fcBlueButton btnClose;
        private fcBlueButton btnDelete;
        private fcBlueButton btnOpen;
        private System.Windows.Forms.ListView LV;
    }
}
