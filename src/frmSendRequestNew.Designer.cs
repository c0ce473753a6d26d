using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SELDAREL
{
    partial class frmSendRequestNew
    {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELDAREL.frmSendRequestNew));
            this.cmbStepID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUserNote = new System.Windows.Forms.ComboBox();
            this.txtSendComment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSend = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // cmbStepID
            // 
            this.cmbStepID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbStepID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStepID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbStepID.FormattingEnabled = true;
            this.cmbStepID.Location = new System.Drawing.Point(13, 12);
            this.cmbStepID.Name = "cmbStepID";
            this.cmbStepID.Size = new System.Drawing.Size(337, 21);
            this.cmbStepID.TabIndex = 4;
            this.cmbStepID.SelectedIndexChanged += new System.EventHandler(this.cmbStepID_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "مرحله:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(350, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "توضیحات من:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbUserNote
            // 
            this.cmbUserNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbUserNote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbUserNote.FormattingEnabled = true;
            this.cmbUserNote.Location = new System.Drawing.Point(13, 45);
            this.cmbUserNote.Name = "cmbUserNote";
            this.cmbUserNote.Size = new System.Drawing.Size(337, 21);
            this.cmbUserNote.TabIndex = 8;
            this.cmbUserNote.SelectedIndexChanged += new System.EventHandler(this.cmbUserNote_SelectedIndexChanged);
            // 
            // txtSendComment
            // 
            this.txtSendComment.Location = new System.Drawing.Point(13, 80);
            this.txtSendComment.Multiline = true;
            this.txtSendComment.Name = "txtSendComment";
            this.txtSendComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSendComment.Size = new System.Drawing.Size(337, 158);
            this.txtSendComment.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(351, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "توضیحات ارسال:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSend.Location = new System.Drawing.Point(357, 208);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 30);
            this.btnSend.TabIndex = 11;
            this.btnSend.Text = "ارسال";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmSendRequestNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(444, 261);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtSendComment);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbUserNote);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbStepID);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSendRequestNew";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال درخواست";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBox cmbStepID;
        private Label label2;
        private Label label1;
        private ComboBox cmbUserNote;
        private TextBox txtSendComment;
        private Label label3;
        private Glass.GlassButton btnSend;
    }
}
