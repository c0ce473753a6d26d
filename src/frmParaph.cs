/*
 * Records a paraph note against one request. The constructor shows the request number and
 * renovation code and enables saving only for an editor. The save handler requires a non-blank
 * note, sends it trimmed with the request and user to SP_InsertParaph, then confirms and closes.
 */
using System;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>Records the municipality's paraph of a request's map (only when CanEdit).</summary>
    public partial class frmParaph : Form
    {
        public int Request_No = 0;
        public Guid UserID = Guid.Empty;
        public bool CanEdit = false;

        public frmParaph(int RequestNo, string NosaziCode, Guid User_ID, bool Can_Edit)
        {
            InitializeComponent();
            Request_No = RequestNo;
            UserID = User_ID;
            CanEdit = Can_Edit;
            lbRequestNo.Text = RequestNo.ToString();
            lbNosaziCode.Text = NosaziCode;
            // This button state is the only place CanEdit is applied. The save handler itself does
            // not test it.
            btnSave.Enabled = CanEdit;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtParaphNote.Text.Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً توضیحات پاراف را وارد کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // Any result from the insert is ignored, and the form does not refresh a history view.
            StoredProcedure.Scalar("SP_InsertParaph", "@RequestNo", Request_No, "@UserID", UserID, "@ParaphNote", txtParaphNote.Text.Trim());
            FarsiMessegeBox.Show("پاراف نقشه ثبت گرديد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
