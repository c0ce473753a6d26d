namespace SELDAREL
{
    partial class frmViewFullComment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewFullComment));
            this.txtFullComment = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtFullComment
            // 
            this.txtFullComment.BackColor = System.Drawing.SystemColors.Info;
            this.txtFullComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFullComment.Location = new System.Drawing.Point(0, 0);
            this.txtFullComment.Multiline = true;
            this.txtFullComment.Name = "txtFullComment";
            this.txtFullComment.ReadOnly = true;
            this.txtFullComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFullComment.Size = new System.Drawing.Size(331, 281);
            this.txtFullComment.TabIndex = 0;
            // 
            // frmViewFullComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(331, 281);
            this.Controls.Add(this.txtFullComment);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewFullComment";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشاهده کامل توضیحات";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtFullComment;
    }
}
