namespace SELDAREL
{
    partial class frmParaph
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
            this.lbRequestNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNosaziCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParaphNote = new System.Windows.Forms.TextBox();
            this.btnSave = new Glass.GlassButton();
            this.btnCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(330, 15);
            this.label1.Name = "label1";
            this.label1.Text = "شماره درخواست:";
            // 
            // lbRequestNo
            // 
            this.lbRequestNo.AutoSize = true;
            this.lbRequestNo.Location = new System.Drawing.Point(250, 15);
            this.lbRequestNo.Name = "lbRequestNo";
            this.lbRequestNo.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 40);
            this.label2.Name = "label2";
            this.label2.Text = "کد نوسازی:";
            // 
            // lbNosaziCode
            // 
            this.lbNosaziCode.AutoSize = true;
            this.lbNosaziCode.Location = new System.Drawing.Point(200, 40);
            this.lbNosaziCode.Name = "lbNosaziCode";
            this.lbNosaziCode.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 70);
            this.label3.Name = "label3";
            this.label3.Text = "توضیحات پاراف:";
            // 
            // txtParaphNote
            // 
            this.txtParaphNote.Location = new System.Drawing.Point(20, 70);
            this.txtParaphNote.Multiline = true;
            this.txtParaphNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParaphNote.Name = "txtParaphNote";
            this.txtParaphNote.Size = new System.Drawing.Size(300, 130);
            this.txtParaphNote.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(20, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت پاراف";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(120, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmParaph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(454, 250);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtParaphNote);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbNosaziCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbRequestNo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParaph";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پاراف نقشه";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbRequestNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbNosaziCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtParaphNote;
        private Glass.GlassButton btnSave;
        private Glass.GlassButton btnCancel;
    }
}
