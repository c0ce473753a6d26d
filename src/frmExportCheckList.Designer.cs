namespace SELDAREL
{
    partial class frmExportCheckList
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
            this.dgvExport = new System.Windows.Forms.DataGridView();
            this.colListTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new Glass.GlassButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(590, 15);
            this.label1.Name = "label1";
            this.label1.Text = "شماره درخواست:";
            // 
            // lbRequestNo
            // 
            this.lbRequestNo.AutoSize = true;
            this.lbRequestNo.Location = new System.Drawing.Point(520, 15);
            this.lbRequestNo.Name = "lbRequestNo";
            this.lbRequestNo.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(420, 15);
            this.label2.Name = "label2";
            this.label2.Text = "کد نوسازی:";
            // 
            // lbNosaziCode
            // 
            this.lbNosaziCode.AutoSize = true;
            this.lbNosaziCode.Location = new System.Drawing.Point(300, 15);
            this.lbNosaziCode.Name = "lbNosaziCode";
            this.lbNosaziCode.Text = "-";
            // 
            // dgvExport
            // 
            this.dgvExport.AllowUserToAddRows = false;
            this.dgvExport.AllowUserToDeleteRows = false;
            this.dgvExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvExport.AutoGenerateColumns = false;
            this.dgvExport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colListTitle,
            this.colItemTitle,
            this.colAnswer,
            this.colComment});
            this.dgvExport.Location = new System.Drawing.Point(10, 40);
            this.dgvExport.Name = "dgvExport";
            this.dgvExport.ReadOnly = true;
            this.dgvExport.RowHeadersVisible = false;
            this.dgvExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvExport.MultiSelect = false;
            this.dgvExport.Size = new System.Drawing.Size(680, 330);
            this.dgvExport.TabIndex = 0;
            // 
            // colListTitle
            // 
            this.colListTitle.DataPropertyName = "ListTitle";
            this.colListTitle.HeaderText = "چک لیست";
            this.colListTitle.Name = "colListTitle";
            this.colListTitle.Width = 100;
            // 
            // colItemTitle
            // 
            this.colItemTitle.DataPropertyName = "ItemTitle";
            this.colItemTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItemTitle.HeaderText = "الزام طراحی";
            this.colItemTitle.Name = "colItemTitle";
            // 
            // colAnswer
            // 
            this.colAnswer.DataPropertyName = "Answer";
            this.colAnswer.HeaderText = "رعایت شده";
            this.colAnswer.Name = "colAnswer";
            this.colAnswer.Width = 80;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "Comment";
            this.colComment.HeaderText = "توضیحات";
            this.colComment.Name = "colComment";
            this.colComment.Width = 200;
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(10, 380);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 30);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "ذخیره در فایل";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text (*.txt)|*.txt";
            // 
            // frmExportCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dgvExport);
            this.Controls.Add(this.lbNosaziCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbRequestNo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmExportCheckList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خروجی چک ليست";
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbRequestNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbNosaziCode;
        private System.Windows.Forms.DataGridView dgvExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnswer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private Glass.GlassButton btnExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
