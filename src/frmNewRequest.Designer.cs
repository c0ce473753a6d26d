namespace SELDAREL
{
    partial class frmNewRequest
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
            this.cmbWorkFlow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.txtBlock = new System.Windows.Forms.TextBox();
            this.txtHouse = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCertificateNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCertificateDate = new System.Windows.Forms.TextBox();
            this.btnSave = new Glass.GlassButton();
            this.btnCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(250, 18);
            this.label1.Name = "label1";
            this.label1.Text = "نوع درخواست:";
            // 
            // cmbWorkFlow
            // 
            this.cmbWorkFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkFlow.Location = new System.Drawing.Point(20, 15);
            this.cmbWorkFlow.Name = "cmbWorkFlow";
            this.cmbWorkFlow.Size = new System.Drawing.Size(220, 21);
            this.cmbWorkFlow.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 50);
            this.label2.Name = "label2";
            this.label2.Text = "شهرداری:";
            // 
            // cmbCity
            // 
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.Location = new System.Drawing.Point(20, 47);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(220, 21);
            this.cmbCity.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 82);
            this.label3.Name = "label3";
            this.label3.Text = "کد نوسازی (منطقه-محله-بلوک-ملک):";
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new System.Drawing.Point(191, 79);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(49, 21);
            this.txtDistrict.TabIndex = 2;
            this.txtDistrict.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(134, 79);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(49, 21);
            this.txtRegion.TabIndex = 3;
            this.txtRegion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBlock
            // 
            this.txtBlock.Location = new System.Drawing.Point(77, 79);
            this.txtBlock.Name = "txtBlock";
            this.txtBlock.Size = new System.Drawing.Size(49, 21);
            this.txtBlock.TabIndex = 4;
            this.txtBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtHouse
            // 
            this.txtHouse.Location = new System.Drawing.Point(20, 79);
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(49, 21);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 114);
            this.label4.Name = "label4";
            this.label4.Text = "شماره پروانه شهرسازی:";
            // 
            // txtCertificateNo
            // 
            this.txtCertificateNo.Location = new System.Drawing.Point(20, 111);
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Size = new System.Drawing.Size(220, 21);
            this.txtCertificateNo.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 146);
            this.label5.Name = "label5";
            this.label5.Text = "تاریخ پروانه شهرسازی:";
            // 
            // txtCertificateDate
            // 
            this.txtCertificateDate.Location = new System.Drawing.Point(20, 143);
            this.txtCertificateDate.Name = "txtCertificateDate";
            this.txtCertificateDate.Size = new System.Drawing.Size(220, 21);
            this.txtCertificateDate.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(20, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "ثبت";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(105, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewRequest
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(454, 222);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbWorkFlow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.txtRegion);
            this.Controls.Add(this.txtBlock);
            this.Controls.Add(this.txtHouse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCertificateNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCertificateDate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewRequest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت درخواست";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWorkFlow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDistrict;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.TextBox txtBlock;
        private System.Windows.Forms.TextBox txtHouse;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCertificateNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCertificateDate;
        private Glass.GlassButton btnSave;
        private Glass.GlassButton btnCancel;
    }
}
