namespace SELDAREL
{
    partial class frmReportForNezam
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFromDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtToDate = new System.Windows.Forms.TextBox();
            this.btnShow = new Glass.GlassButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.dgvReport = new System.Windows.Forms.DataGridView();
            this.colRequestNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNosaziCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertificateNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertificateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInitialUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRequestDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(640, 15);
            this.label1.Name = "label1";
            this.label1.Text = "از تاریخ:";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(540, 12);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(90, 21);
            this.txtFromDate.TabIndex = 0;
            this.txtFromDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(480, 15);
            this.label2.Name = "label2";
            this.label2.Text = "تا تاریخ:";
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(380, 12);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(90, 21);
            this.txtToDate.TabIndex = 1;
            this.txtToDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnShow
            // 
            this.btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShow.Location = new System.Drawing.Point(290, 8);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 30);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 15);
            this.label3.Name = "label3";
            this.label3.Text = "تعداد:";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(160, 15);
            this.lbCount.Name = "lbCount";
            this.lbCount.Text = "0";
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReport.AutoGenerateColumns = false;
            this.dgvReport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRequestNo,
            this.colCityName,
            this.colNosaziCode,
            this.colCertificateNo,
            this.colCertificateDate,
            this.colInitialUser,
            this.colRequestDate,
            this.colStepTitle,
            this.colStatus});
            this.dgvReport.Location = new System.Drawing.Point(10, 45);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Size = new System.Drawing.Size(700, 365);
            this.dgvReport.TabIndex = 3;
            // 
            // colRequestNo
            // 
            this.colRequestNo.DataPropertyName = "RequestNo";
            this.colRequestNo.HeaderText = "شماره درخواست";
            this.colRequestNo.Name = "colRequestNo";
            this.colRequestNo.Width = 80;
            // 
            // colCityName
            // 
            this.colCityName.DataPropertyName = "CityName";
            this.colCityName.HeaderText = "شهرداری";
            this.colCityName.Name = "colCityName";
            this.colCityName.Width = 70;
            // 
            // colNosaziCode
            // 
            this.colNosaziCode.DataPropertyName = "NosaziCode";
            this.colNosaziCode.HeaderText = "کدنوسازی";
            this.colNosaziCode.Name = "colNosaziCode";
            this.colNosaziCode.Width = 90;
            // 
            // colCertificateNo
            // 
            this.colCertificateNo.DataPropertyName = "CertificateNo";
            this.colCertificateNo.HeaderText = "شماره پروانه شهرسازی";
            this.colCertificateNo.Name = "colCertificateNo";
            this.colCertificateNo.Width = 90;
            // 
            // colCertificateDate
            // 
            this.colCertificateDate.DataPropertyName = "CertificateDate";
            this.colCertificateDate.HeaderText = "تاریخ پروانه شهرسازی";
            this.colCertificateDate.Name = "colCertificateDate";
            this.colCertificateDate.Width = 90;
            // 
            // colInitialUser
            // 
            this.colInitialUser.DataPropertyName = "InitialUser";
            this.colInitialUser.HeaderText = "کاربر ثبت کننده";
            this.colInitialUser.Name = "colInitialUser";
            this.colInitialUser.Width = 110;
            // 
            // colRequestDate
            // 
            this.colRequestDate.DataPropertyName = "RequestDate";
            this.colRequestDate.HeaderText = "تاریخ ثبت";
            this.colRequestDate.Name = "colRequestDate";
            this.colRequestDate.Width = 80;
            // 
            // colStepTitle
            // 
            this.colStepTitle.DataPropertyName = "Step_Title";
            this.colStepTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTitle.HeaderText = "مرحله";
            this.colStepTitle.Name = "colStepTitle";
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "وضعیت";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 80;
            // 
            // frmReportForNezam
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(720, 420);
            this.Controls.Add(this.dgvReport);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.txtToDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFromDate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmReportForNezam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارش دفاتر برای نظام مهندسي";
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFromDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtToDate;
        private Glass.GlassButton btnShow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.DataGridView dgvReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRequestNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNosaziCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertificateNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertificateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInitialUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRequestDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    }
}
