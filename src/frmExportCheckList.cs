using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// Both checklists' answers of a request; when CanEdit, written to a UTF-8 text file with one
    /// tab-separated line per item: list, item, answer, comment.
    /// </summary>
    public partial class frmExportCheckList : Form
    {
        public int Request_No = 0;
        public int StepOrder = 0;
        public bool CanEdit = false;

        public frmExportCheckList(int RequestNo, int Step_Order, string NosaziCode, bool Can_Edit)
        {
            InitializeComponent();
            Request_No = RequestNo;
            StepOrder = Step_Order;
            CanEdit = Can_Edit;
            lbRequestNo.Text = RequestNo.ToString();
            lbNosaziCode.Text = NosaziCode;
            dgvExport.DataSource = StoredProcedure.Table("SP_ExportCheckList", "@RequestNo", RequestNo);
            btnExport.Enabled = CanEdit;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "CheckList-" + Request_No + ".txt";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            var lines = ((DataTable) dgvExport.DataSource).Rows.Cast<DataRow>()
                .Select(r => string.Join("\t", r["ListTitle"], r["ItemTitle"], r["Answer"], r["Comment"]));
            File.WriteAllLines(saveFileDialog1.FileName, lines, Encoding.UTF8);
            FarsiMessegeBox.Show("فايل خروجي چک ليست ذخيره گرديد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
        }
    }
}
