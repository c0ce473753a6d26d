namespace SELDAREL
{
    partial class frmViewFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewFile));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnViewFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnViewComments = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveFile = new System.Windows.Forms.ToolStripButton();
            this.tslbExtention = new System.Windows.Forms.ToolStripLabel();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnViewFile,
            this.tsbtnDeleteFile,
            this.tsbtnViewComments,
            this.tsbtnSaveFile,
            this.tslbExtention});
            this.toolStrip1.Location = new System.Drawing.Point(0, 386);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnViewFile
            // 
            this.tsbtnViewFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnViewFile.Image")));
            this.tsbtnViewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnViewFile.Name = "tsbtnViewFile";
            this.tsbtnViewFile.Size = new System.Drawing.Size(96, 22);
            this.tsbtnViewFile.Text = "مشاهده فایل";
            this.tsbtnViewFile.Click += new System.EventHandler(this.tsbtnViewFile_Click);
            // 
            // tsbtnDeleteFile
            // 
            this.tsbtnDeleteFile.Enabled = false;
            this.tsbtnDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeleteFile.Image")));
            this.tsbtnDeleteFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteFile.Name = "tsbtnDeleteFile";
            this.tsbtnDeleteFile.Size = new System.Drawing.Size(77, 22);
            this.tsbtnDeleteFile.Text = "حذف فایل";
            this.tsbtnDeleteFile.Click += new System.EventHandler(this.tsbtnDeleteFile_Click);
            // 
            // tsbtnViewComments
            // 
            this.tsbtnViewComments.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnViewComments.Image")));
            this.tsbtnViewComments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnViewComments.Name = "tsbtnViewComments";
            this.tsbtnViewComments.Size = new System.Drawing.Size(143, 22);
            this.tsbtnViewComments.Text = "مشاهده توضیحات فایل";
            this.tsbtnViewComments.Click += new System.EventHandler(this.tsbtnViewComments_Click);
            // 
            // tsbtnSaveFile
            // 
            this.tsbtnSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSaveFile.Image")));
            this.tsbtnSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaveFile.Name = "tsbtnSaveFile";
            this.tsbtnSaveFile.Size = new System.Drawing.Size(81, 22);
            this.tsbtnSaveFile.Text = "ذخيره فايل";
            this.tsbtnSaveFile.Click += new System.EventHandler(this.tsbtnSaveFile_Click);
            // 
            // tslbExtention
            // 
            this.tslbExtention.Name = "tslbExtention";
            this.tslbExtention.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tslbExtention.Size = new System.Drawing.Size(11, 22);
            this.tslbExtention.Text = " ";
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column8,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dgvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFile.Location = new System.Drawing.Point(0, 0);
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(884, 386);
            this.dgvFile.TabIndex = 2;
            this.dgvFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFile_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ش.ثبت";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "نام فایل";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "گروه فايل";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "فرمت فایل";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "سایز فایل";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "کاربر";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "تاریخ ثبت";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "زمان ثبت";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // frmViewFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(884, 411);
            this.Controls.Add(this.dgvFile);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmViewFile";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشاهده فایل";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnViewFile;
        private System.Windows.Forms.ToolStripButton tsbtnDeleteFile;
        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.ToolStripButton tsbtnViewComments;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.ToolStripButton tsbtnSaveFile;
        private System.Windows.Forms.ToolStripLabel tslbExtention;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
