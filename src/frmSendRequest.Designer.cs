namespace SELDAREL {
    partial class frmSendRequest {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendRequest));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSendComment = new System.Windows.Forms.TextBox();
            this.btnSend = new Glass.GlassButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStepID = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lbStepOrder = new System.Windows.Forms.Label();
            this.chkUserNote = new System.Windows.Forms.CheckBox();
            this.cmbUserNote = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(490, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "توضیحات ارسال:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSendComment
            // 
            this.txtSendComment.Location = new System.Drawing.Point(7, 57);
            this.txtSendComment.Multiline = true;
            this.txtSendComment.Name = "txtSendComment";
            this.txtSendComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSendComment.Size = new System.Drawing.Size(482, 158);
            this.txtSendComment.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Location = new System.Drawing.Point(495, 185);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 30);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "ارسال";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(490, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "مرحله:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbStepID
            // 
            this.cmbStepID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbStepID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStepID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbStepID.FormattingEnabled = true;
            this.cmbStepID.Location = new System.Drawing.Point(238, 7);
            this.cmbStepID.Name = "cmbStepID";
            this.cmbStepID.Size = new System.Drawing.Size(252, 21);
            this.cmbStepID.TabIndex = 0;
            this.cmbStepID.SelectedIndexChanged += new System.EventHandler(this.cmbStepID_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "مکان:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbLocation
            // 
            this.cmbLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocation.Enabled = false;
            this.cmbLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(7, 7);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(192, 21);
            this.cmbLocation.TabIndex = 1;
            this.cmbLocation.SelectedIndexChanged += new System.EventHandler(this.cmbLocation_SelectedIndexChanged);
            // 
            // lbStepOrder
            // 
            this.lbStepOrder.AutoSize = true;
            this.lbStepOrder.Location = new System.Drawing.Point(540, 11);
            this.lbStepOrder.Name = "lbStepOrder";
            this.lbStepOrder.Size = new System.Drawing.Size(13, 13);
            this.lbStepOrder.TabIndex = 5;
            this.lbStepOrder.Text = "0";
            this.lbStepOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStepOrder.Visible = false;
            // 
            // chkUserNote
            // 
            this.chkUserNote.AutoSize = true;
            this.chkUserNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkUserNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUserNote.Location = new System.Drawing.Point(476, 34);
            this.chkUserNote.Name = "chkUserNote";
            this.chkUserNote.Size = new System.Drawing.Size(93, 18);
            this.chkUserNote.TabIndex = 6;
            this.chkUserNote.Text = "توضيحات من:";
            this.chkUserNote.UseVisualStyleBackColor = true;
            this.chkUserNote.CheckedChanged += new System.EventHandler(this.chkUserNote_CheckedChanged);
            // 
            // cmbUserNote
            // 
            this.cmbUserNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbUserNote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserNote.Enabled = false;
            this.cmbUserNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbUserNote.FormattingEnabled = true;
            this.cmbUserNote.Location = new System.Drawing.Point(7, 32);
            this.cmbUserNote.Name = "cmbUserNote";
            this.cmbUserNote.Size = new System.Drawing.Size(483, 21);
            this.cmbUserNote.TabIndex = 7;
            this.cmbUserNote.SelectedIndexChanged += new System.EventHandler(this.cmbUserNote_SelectedIndexChanged);
            // 
            // frmSendRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(584, 227);
            this.Controls.Add(this.cmbUserNote);
            this.Controls.Add(this.chkUserNote);
            this.Controls.Add(this.lbStepOrder);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbStepID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtSendComment);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendRequest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال درخواست";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSendComment;
        private Glass.GlassButton btnSend;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStepID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.Label lbStepOrder;
        private System.Windows.Forms.CheckBox chkUserNote;
        private System.Windows.Forms.ComboBox cmbUserNote;
    }
}
