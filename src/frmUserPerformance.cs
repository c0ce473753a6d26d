/*
 * Checks two optional date boxes and, on each Show click, rebinds the grid to a fresh table from
 * SP_UserPerformance built from the user name, admin flag and trimmed dates.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// The user's sends and returns counted per step between two optional Shamsi dates; an admin
    /// sees every user's.
    /// </summary>
    public partial class frmUserPerformance : Form
    {
        public string UserName = string.Empty;
        public int SLID = 0;
        public int IsAdmin;

        public frmUserPerformance(string User_Name, int SL_ID, int Is_Admin)
        {
            InitializeComponent();
            UserName = User_Name;
            SLID = SL_ID;
            IsAdmin = Is_Admin;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Each pattern accepts either an empty string or four digits, slash, two digits,
            // slash, two digits. So 1402/01/05 and a blank pass while 1402/1/5 fails, and digit
            // values are not range-checked.
            if (!Regex.IsMatch(txtFromDate.Text.Trim(), @"^(\d{4}/\d{2}/\d{2})?$") || !Regex.IsMatch(txtToDate.Text.Trim(), @"^(\d{4}/\d{2}/\d{2})?$"))
            {
                FarsiMessegeBox.Show("تاریخ باید به صورت yyyy/MM/dd وارد شود", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // Blank boxes reach the procedure as empty strings.
            dgvPerformance.DataSource = StoredProcedure.Table("SP_UserPerformance", "@UserName", UserName, "@IsAdmin", IsAdmin,
                                                              "@FromDate", txtFromDate.Text.Trim(), "@ToDate", txtToDate.Text.Trim());
        }
    }
}
