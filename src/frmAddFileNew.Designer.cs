namespace SELDAREL
{
    partial class frmAddFileNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFileNew));
            this.label3 = new System.Windows.Forms.Label();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tslbCity = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tslbRequestNo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tslbNosaziCode = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslbCountRow = new System.Windows.Forms.ToolStripLabel();
            this.dgvListFiles = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmbFileGroup = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnChooseFile = new Glass.GlassButton();
            this.btnViewFile = new Glass.GlassButton();
            this.btnDeleteFile = new Glass.GlassButton();
            this.btnSaveFiles = new Glass.GlassButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnExit = new Glass.GlassButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListFiles)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(942, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "گروه فايل:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel7.Text = "تعداد فایل:";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "کد گروه فایل";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "گروه فایل";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "مسیر فایل";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 350;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "نام فایل";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "فرمت فایل";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "سایز فایل";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(55, 22);
            this.toolStripLabel1.Text = "شهرداری:";
            // 
            // tslbCity
            // 
            this.tslbCity.Name = "tslbCity";
            this.tslbCity.Size = new System.Drawing.Size(11, 22);
            this.tslbCity.Text = "-";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(89, 22);
            this.toolStripLabel3.Text = "شماره درخواست:";
            // 
            // tslbRequestNo
            // 
            this.tslbRequestNo.Name = "tslbRequestNo";
            this.tslbRequestNo.Size = new System.Drawing.Size(11, 22);
            this.tslbRequestNo.Text = "-";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel5.Text = "کدنوسازی:";
            // 
            // tslbNosaziCode
            // 
            this.tslbNosaziCode.Name = "tslbNosaziCode";
            this.tslbNosaziCode.Size = new System.Drawing.Size(11, 22);
            this.tslbNosaziCode.Text = "-";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslbCountRow
            // 
            this.tslbCountRow.Name = "tslbCountRow";
            this.tslbCountRow.Size = new System.Drawing.Size(13, 22);
            this.tslbCountRow.Text = "0";
            // 
            // dgvListFiles
            // 
            this.dgvListFiles.AllowUserToAddRows = false;
            this.dgvListFiles.AllowUserToDeleteRows = false;
            this.dgvListFiles.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvListFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvListFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column5,
            this.Column6});
            this.dgvListFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListFiles.Location = new System.Drawing.Point(0, 0);
            this.dgvListFiles.Name = "dgvListFiles";
            this.dgvListFiles.ReadOnly = true;
            this.dgvListFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListFiles.Size = new System.Drawing.Size(1008, 562);
            this.dgvListFiles.TabIndex = 9;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tslbCity,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.tslbRequestNo,
            this.toolStripSeparator2,
            this.toolStripLabel5,
            this.tslbNosaziCode,
            this.toolStripSeparator3,
            this.toolStripLabel7,
            this.tslbCountRow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 562);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmbFileGroup
            // 
            this.cmbFileGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFileGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFileGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbFileGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbFileGroup.FormattingEnabled = true;
            this.cmbFileGroup.Location = new System.Drawing.Point(815, 18);
            this.cmbFileGroup.Name = "cmbFileGroup";
            this.cmbFileGroup.Size = new System.Drawing.Size(127, 21);
            this.cmbFileGroup.TabIndex = 37;
            this.cmbFileGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFileGroup_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.btnSaveFiles);
            this.groupBox1.Controls.Add(this.btnDeleteFile);
            this.groupBox1.Controls.Add(this.btnViewFile);
            this.groupBox1.Controls.Add(this.btnChooseFile);
            this.groupBox1.Controls.Add(this.cmbFileGroup);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 587);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1008, 54);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "عملیات";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseFile.Location = new System.Drawing.Point(708, 16);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(90, 25);
            this.btnChooseFile.TabIndex = 39;
            this.btnChooseFile.Text = "انتخاب فایل...";
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // btnViewFile
            // 
            this.btnViewFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewFile.Location = new System.Drawing.Point(602, 16);
            this.btnViewFile.Name = "btnViewFile";
            this.btnViewFile.Size = new System.Drawing.Size(90, 25);
            this.btnViewFile.TabIndex = 40;
            this.btnViewFile.Text = "مشاهده فایل";
            this.btnViewFile.Click += new System.EventHandler(this.btnViewFile_Click);
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteFile.Location = new System.Drawing.Point(496, 16);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(90, 25);
            this.btnDeleteFile.TabIndex = 41;
            this.btnDeleteFile.Text = "حذف فایل";
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // btnSaveFiles
            // 
            this.btnSaveFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveFiles.Location = new System.Drawing.Point(370, 16);
            this.btnSaveFiles.Name = "btnSaveFiles";
            this.btnSaveFiles.Size = new System.Drawing.Size(110, 25);
            this.btnSaveFiles.TabIndex = 42;
            this.btnSaveFiles.Text = "ذخیره فایل/فایل ها";
            this.btnSaveFiles.Click += new System.EventHandler(this.btnSaveFiles_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "انتخاب فایل/فایل ها";
            this.openFileDialog1.Multiselect = true;
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Location = new System.Drawing.Point(12, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 25);
            this.btnExit.TabIndex = 43;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmAddFileNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1008, 641);
            this.Controls.Add(this.dgvListFiles);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAddFileNew";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزودن فایل";
            ((System.ComponentModel.ISupportInitialize)(this.dgvListFiles)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel tslbCity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel tslbRequestNo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel tslbNosaziCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslbCountRow;
        private System.Windows.Forms.DataGridView dgvListFiles;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ComboBox cmbFileGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private Glass.GlassButton btnSaveFiles;
        private Glass.GlassButton btnDeleteFile;
        private Glass.GlassButton btnViewFile;
        private Glass.GlassButton btnChooseFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Glass.GlassButton btnExit;
    }
}
