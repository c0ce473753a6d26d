/*
 * Takes a revocation reason for one request and passes it to SP_RevokeRequest together with the
 * request number and user ID given to the constructor.
 */
using System;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// Revokes a request: the reason becomes the request's comment, a circulation row records the
    /// revocation, and the request leaves the work lists.
    /// </summary>
    public partial class frmRevokeRequest : Form
    {
        public int Request_No = 0;
        public int IsAdmin;
        public string District = string.Empty;
        public Guid UserID = Guid.Empty;

        public frmRevokeRequest(int RequestNo, int Is_Admin, string District, Guid User_ID)
        {
            InitializeComponent();
            Request_No = RequestNo;
            IsAdmin = Is_Admin;
            this.District = District;
            UserID = User_ID;
            lbRequestNo.Text = RequestNo.ToString();
        }

        private void btnRevoke_Click(object sender, EventArgs e)
        {
            // A reason that is empty or only whitespace is refused before any confirmation, so the
            // procedure never receives an empty comment.
            if (txtRevokeComment.Text.Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً علت ابطال درخواست را وارد کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // Only an explicit No cancels, and the second button is the default.
            if (FarsiMessegeBox.Show("آيا براي ابطال درخواست مطمئن هستيد؟", "توجّه", FMessegeBoxButtons.YesNo,
                                     FMessegeBoxIcons.Question, FMessegeBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // The comment sent is the trimmed text, the same value the empty check tested; the
            // scalar result is ignored and the form closes right after.
            StoredProcedure.Scalar("SP_RevokeRequest", "@RequestNo", Request_No, "@UserID", UserID,
                                   "@Comments", txtRevokeComment.Text.Trim());
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
