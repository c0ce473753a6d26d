using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// The report for the Engineering Organization (Nezam): the requests registered between two
    /// Shamsi dates with their state, and their count.
    /// </summary>
    public partial class frmReportForNezam : Form
    {
        public frmReportForNezam()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(txtFromDate.Text.Trim(), @"^\d{4}/\d{2}/\d{2}$") || !Regex.IsMatch(txtToDate.Text.Trim(), @"^\d{4}/\d{2}/\d{2}$"))
            {
                FarsiMessegeBox.Show("لطفاً هر دو تاریخ را به صورت yyyy/MM/dd وارد کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            dgvReport.DataSource = StoredProcedure.Table("SP_ReportForNezam", "@FromDate", txtFromDate.Text.Trim(), "@ToDate", txtToDate.Text.Trim());
            lbCount.Text = dgvReport.Rows.Count.ToString();
        }
    }
}
