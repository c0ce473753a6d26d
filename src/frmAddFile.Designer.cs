namespace SELDAREL
{
    partial class frmAddFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddFile));
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddFile = new Glass.GlassButton();
            this.txtSourceFile = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbKindFile = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbFileSize = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnSave = new Glass.GlassButton();
            this.btnCancel = new Glass.GlassButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cmdInsert = new System.Data.SqlClient.SqlCommand();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lbComment = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFileGroup = new System.Windows.Forms.ComboBox();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(538, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "مسیر فایل:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAddFile
            // 
            this.btnAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddFile.Location = new System.Drawing.Point(463, 8);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(75, 23);
            this.btnAddFile.TabIndex = 1;
            this.btnAddFile.Text = "انتخاب فایل";
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // txtSourceFile
            // 
            this.txtSourceFile.Location = new System.Drawing.Point(12, 9);
            this.txtSourceFile.Name = "txtSourceFile";
            this.txtSourceFile.ReadOnly = true;
            this.txtSourceFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSourceFile.Size = new System.Drawing.Size(451, 21);
            this.txtSourceFile.TabIndex = 14;
            this.txtSourceFile.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(548, 23);
            this.progressBar1.TabIndex = 19;
            this.progressBar1.Visible = false;
            // 
            // lbKindFile
            // 
            this.lbKindFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbKindFile.Location = new System.Drawing.Point(371, 64);
            this.lbKindFile.Name = "lbKindFile";
            this.lbKindFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbKindFile.Size = new System.Drawing.Size(76, 23);
            this.lbKindFile.TabIndex = 29;
            this.lbKindFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(453, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "نوع فایل :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(12, 101);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName.Size = new System.Drawing.Size(710, 21);
            this.txtFileName.TabIndex = 26;
            this.txtFileName.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(527, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(26, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "بایت";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbFileSize
            // 
            this.lbFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFileSize.Location = new System.Drawing.Point(557, 64);
            this.lbFileSize.Name = "lbFileSize";
            this.lbFileSize.Size = new System.Drawing.Size(161, 23);
            this.lbFileSize.TabIndex = 24;
            this.lbFileSize.Text = "0";
            this.lbFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(722, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "نام فایل :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(722, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "سایز فایل :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(723, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "توضیحات:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(12, 133);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtComments.Size = new System.Drawing.Size(711, 72);
            this.txtComments.TabIndex = 31;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(109, 220);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(12, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmdInsert
            // 
            this.cmdInsert.CommandText = resources.GetString("cmdInsert.CommandText");
            this.cmdInsert.CommandTimeout = 600;
            this.cmdInsert.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RequestNo", System.Data.SqlDbType.Int, 0, "RequestNo"),
            new System.Data.SqlClient.SqlParameter("@FileName", System.Data.SqlDbType.NVarChar, 0, "FileName"),
            new System.Data.SqlClient.SqlParameter("@FileExtension", System.Data.SqlDbType.NVarChar, 0, "FileExtension"),
            new System.Data.SqlClient.SqlParameter("@FileSize", System.Data.SqlDbType.NVarChar, 0, "FileSize"),
            new System.Data.SqlClient.SqlParameter("@FileData", System.Data.SqlDbType.VarBinary, 0, "FileData"),
            new System.Data.SqlClient.SqlParameter("@UserAdd", System.Data.SqlDbType.UniqueIdentifier, 0, "UserAdd"),
            new System.Data.SqlClient.SqlParameter("@DateAdd", System.Data.SqlDbType.NVarChar, 0, "DateAdd"),
            new System.Data.SqlClient.SqlParameter("@TimeAdd", System.Data.SqlDbType.NVarChar, 0, "TimeAdd"),
            new System.Data.SqlClient.SqlParameter("@Comments", System.Data.SqlDbType.NVarChar, 0, "Comments"),
            new System.Data.SqlClient.SqlParameter("@IsDeleted", System.Data.SqlDbType.TinyInt, 0, "IsDeleted"),
            new System.Data.SqlClient.SqlParameter("@UserDelete", System.Data.SqlDbType.UniqueIdentifier, 0, "UserDelete"),
            new System.Data.SqlClient.SqlParameter("@DateDelete", System.Data.SqlDbType.NVarChar, 0, "DateDelete"),
            new System.Data.SqlClient.SqlParameter("@TimeDelete", System.Data.SqlDbType.NVarChar, 0, "TimeDelete"),
            new System.Data.SqlClient.SqlParameter("@CI_FileGroup", System.Data.SqlDbType.SmallInt, 0, "CI_FileGroup")});
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(528, 215);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(195, 23);
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar2.TabIndex = 34;
            this.progressBar2.Visible = false;
            // 
            // lbComment
            // 
            this.lbComment.AutoSize = true;
            this.lbComment.BackColor = System.Drawing.Color.LightGreen;
            this.lbComment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbComment.Location = new System.Drawing.Point(265, 224);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(456, 16);
            this.lbComment.TabIndex = 35;
            this.lbComment.Text = "لطفا بعد از انتخاب فایل و فشردن کلید ذخیره صبر کنید تا فايل آپلود و فرم بسته شود";
            this.lbComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(725, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "گروه فايل:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFileGroup
            // 
            this.cmbFileGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFileGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFileGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbFileGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbFileGroup.FormattingEnabled = true;
            this.cmbFileGroup.Location = new System.Drawing.Point(598, 9);
            this.cmbFileGroup.Name = "cmbFileGroup";
            this.cmbFileGroup.Size = new System.Drawing.Size(127, 21);
            this.cmbFileGroup.TabIndex = 0;
            this.cmbFileGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFileGroup_SelectedIndexChanged);
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(352, 90);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressText = "Uploading...";
            this.circularProgress1.ProgressTextVisible = true;
            this.circularProgress1.Size = new System.Drawing.Size(111, 93);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 37;
            this.circularProgress1.Visible = false;
            // 
            // frmAddFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(784, 256);
            this.Controls.Add(this.circularProgress1);
            this.Controls.Add(this.cmbFileGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbKindFile);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbFileSize);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.txtSourceFile);
            this.Controls.Add(this.btnAddFile);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAddFile";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزودن فایل";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private Glass.GlassButton btnAddFile;
        private System.Windows.Forms.TextBox txtSourceFile;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbKindFile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbFileSize;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtComments;
        private Glass.GlassButton btnSave;
        private Glass.GlassButton btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Data.SqlClient.SqlCommand cmdInsert;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label lbComment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbFileGroup;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
    }
}
