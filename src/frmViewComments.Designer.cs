namespace SELDAREL
{
    partial class frmViewComments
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewComments));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.richTextBoxNote = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 500;
            this.toolTip1.ShowAlways = true;
            // 
            // richTextBoxNote
            // 
            this.richTextBoxNote.BackColorRichTextBox = System.Drawing.SystemColors.Info;
            this.richTextBoxNote.BackgroundStyle.Class = "RichTextBoxBorder";
            this.richTextBoxNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.richTextBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxNote.ForeColor = System.Drawing.Color.Blue;
            this.richTextBoxNote.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxNote.Name = "richTextBoxNote";
            this.richTextBoxNote.ReadOnly = true;
            this.richTextBoxNote.Rtf = "{\\rtf1\\fbidis\\ansi\\ansicpg1256\\deff0\\deflang1065{\\fonttbl{\\f0\\fnil\\fcharset178 Tahoma;}}\r\n{\\colortbl ;\\red0\\green0\\blue255;}\r\n\\viewkind4\\uc1\\pard\\rtlpar\\qr\\cf1\\f0\\rtlch\\fs17\\par\r\n}\r\n";
            this.richTextBoxNote.Size = new System.Drawing.Size(1008, 461);
            this.richTextBoxNote.TabIndex = 1;
            // 
            // frmViewComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1008, 461);
            this.Controls.Add(this.richTextBoxNote);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmViewComments";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "توضیحات درخواست";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx richTextBoxNote;
    }
}
