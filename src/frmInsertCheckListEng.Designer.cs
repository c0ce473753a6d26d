namespace SELDAREL
{
    partial class frmInsertCheckListEng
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
            this.dgvCheckList = new System.Windows.Forms.DataGridView();
            this.colItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMet = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new Glass.GlassButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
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
            // dgvCheckList
            // 
            this.dgvCheckList.AllowUserToAddRows = false;
            this.dgvCheckList.AllowUserToDeleteRows = false;
            this.dgvCheckList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCheckList.AutoGenerateColumns = false;
            this.dgvCheckList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItemID,
            this.colItemTitle,
            this.colIsMet,
            this.colComment});
            this.dgvCheckList.Location = new System.Drawing.Point(10, 40);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowHeadersVisible = false;
            this.dgvCheckList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckList.MultiSelect = false;
            this.dgvCheckList.Size = new System.Drawing.Size(680, 330);
            this.dgvCheckList.TabIndex = 0;
            // 
            // colItemID
            // 
            this.colItemID.DataPropertyName = "ItemID";
            this.colItemID.HeaderText = "کد";
            this.colItemID.Name = "colItemID";
            this.colItemID.Visible = false;
            // 
            // colItemTitle
            // 
            this.colItemTitle.DataPropertyName = "ItemTitle";
            this.colItemTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItemTitle.HeaderText = "الزام طراحی";
            this.colItemTitle.Name = "colItemTitle";
            this.colItemTitle.ReadOnly = true;
            // 
            // colIsMet
            // 
            this.colIsMet.DataPropertyName = "Met";
            this.colIsMet.HeaderText = "رعایت شده";
            this.colIsMet.Name = "colIsMet";
            this.colIsMet.Width = 80;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "Comment";
            this.colComment.HeaderText = "توضیحات";
            this.colComment.Name = "colComment";
            this.colComment.Width = 200;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(10, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmInsertCheckListEng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.lbNosaziCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbRequestNo);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmInsertCheckListEng";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تکميل فرم چک ليست دفتر مهندسي";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbRequestNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbNosaziCode;
        private System.Windows.Forms.DataGridView dgvCheckList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsMet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private Glass.GlassButton btnSave;
    }
}
