namespace SELDAREL
{
    partial class frmParaphHistory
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
            this.dgvParaph = new System.Windows.Forms.DataGridView();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParaph)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParaph
            // 
            this.dgvParaph.AllowUserToAddRows = false;
            this.dgvParaph.AllowUserToDeleteRows = false;
            this.dgvParaph.AutoGenerateColumns = false;
            this.dgvParaph.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvParaph.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParaph.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUser,
            this.colDate,
            this.colTime,
            this.colNote});
            this.dgvParaph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParaph.Name = "dgvParaph";
            this.dgvParaph.ReadOnly = true;
            this.dgvParaph.RowHeadersVisible = false;
            this.dgvParaph.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParaph.MultiSelect = false;
            this.dgvParaph.TabIndex = 0;
            // 
            // colUser
            // 
            this.colUser.DataPropertyName = "FLName";
            this.colUser.HeaderText = "کاربر";
            this.colUser.Name = "colUser";
            this.colUser.Width = 140;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "ParaphDate";
            this.colDate.HeaderText = "تاریخ";
            this.colDate.Name = "colDate";
            this.colDate.Width = 90;
            // 
            // colTime
            // 
            this.colTime.DataPropertyName = "ParaphTime";
            this.colTime.HeaderText = "ساعت";
            this.colTime.Name = "colTime";
            this.colTime.Width = 80;
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "ParaphNote";
            this.colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNote.HeaderText = "توضیحات پاراف";
            this.colNote.Name = "colNote";
            // 
            // frmParaphHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 350);
            this.Controls.Add(this.dgvParaph);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmParaphHistory";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تاريخچه پاراف ها";
            ((System.ComponentModel.ISupportInitialize)(this.dgvParaph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvParaph;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
    }
}
