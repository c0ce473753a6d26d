namespace SELDAREL
{
    partial class frmRevokeRequest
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
            this.txtRevokeComment = new System.Windows.Forms.TextBox();
            this.btnRevoke = new Glass.GlassButton();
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
            this.label2.Location = new System.Drawing.Point(330, 45);
            this.label2.Name = "label2";
            this.label2.Text = "علت ابطال:";
            // 
            // txtRevokeComment
            // 
            this.txtRevokeComment.Location = new System.Drawing.Point(20, 45);
            this.txtRevokeComment.Multiline = true;
            this.txtRevokeComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRevokeComment.Name = "txtRevokeComment";
            this.txtRevokeComment.Size = new System.Drawing.Size(300, 130);
            this.txtRevokeComment.TabIndex = 0;
            // 
            // btnRevoke
            // 
            this.btnRevoke.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRevoke.Location = new System.Drawing.Point(20, 185);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(75, 30);
            this.btnRevoke.TabIndex = 1;
            this.btnRevoke.Text = "ابطال";
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(105, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmRevokeRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(454, 230);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRevoke);
            this.Controls.Add(this.txtRevokeComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbRequestNo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRevokeRequest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ابطال درخواست";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbRequestNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRevokeComment;
        private Glass.GlassButton btnRevoke;
        private Glass.GlassButton btnCancel;
    }
}
