namespace SELDAREL
{
    partial class frmCirculationWorkFlow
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
            this.dgvCirculation = new System.Windows.Forms.DataGridView();
            this.colStepTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCirculation)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCirculation
            // 
            this.dgvCirculation.AllowUserToAddRows = false;
            this.dgvCirculation.AllowUserToDeleteRows = false;
            this.dgvCirculation.AutoGenerateColumns = false;
            this.dgvCirculation.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCirculation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCirculation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepTitle,
            this.colUser,
            this.colDate,
            this.colTime,
            this.colDirection});
            this.dgvCirculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCirculation.Name = "dgvCirculation";
            this.dgvCirculation.ReadOnly = true;
            this.dgvCirculation.RowHeadersVisible = false;
            this.dgvCirculation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCirculation.MultiSelect = false;
            this.dgvCirculation.TabIndex = 0;
            // 
            // colStepTitle
            // 
            this.colStepTitle.DataPropertyName = "Step_Title";
            this.colStepTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStepTitle.HeaderText = "مرحله";
            this.colStepTitle.Name = "colStepTitle";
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
            this.colDate.DataPropertyName = "CirculationDate";
            this.colDate.HeaderText = "تاریخ";
            this.colDate.Name = "colDate";
            this.colDate.Width = 90;
            // 
            // colTime
            // 
            this.colTime.DataPropertyName = "CirculationTime";
            this.colTime.HeaderText = "ساعت";
            this.colTime.Name = "colTime";
            this.colTime.Width = 80;
            // 
            // colDirection
            // 
            this.colDirection.DataPropertyName = "Direction";
            this.colDirection.HeaderText = "نوع ارسال";
            this.colDirection.Name = "colDirection";
            this.colDirection.Width = 90;
            // 
            // frmCirculationWorkFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvCirculation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmCirculationWorkFlow";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گردش کار پرونده";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCirculation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvCirculation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirection;
    }
}
