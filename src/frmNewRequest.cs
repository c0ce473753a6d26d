/*
 * Registers a new request from one dialog. The constructor fills the workflow and city lists from
 * stored procedures. The save handler rejects blank fields, parses the four renovation-code parts
 * as integers, and sends everything with the user, location and IP to SP_InsertRequest. It then
 * shows the number that call returns.
 */
using System;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// Registers one new request at the first step of its workflow, at the registering user's
    /// location. The database gives the request number.
    /// </summary>
    public partial class frmNewRequest : Form
    {
        /// <summary>
        /// The user, location and IP are sent unchanged with every insert and are never shown on
        /// the form.
        /// </summary>
        public Guid UserID = Guid.Empty;
        public int SLID = 0;
        public string IP = string.Empty;

        public frmNewRequest(Guid User_ID, int SL_ID, string IP_Address)
        {
            InitializeComponent();
            UserID = User_ID;
            SLID = SL_ID;
            IP = IP_Address;
            // The display and value column names are set before DataSource, so each list binds to
            // them as soon as its table arrives.
            cmbWorkFlow.DisplayMember = "WorkFlowTitle";
            cmbWorkFlow.ValueMember = "WorkFlowID";
            cmbWorkFlow.DataSource = StoredProcedure.Table("SP_ListWorkFlow");
            cmbCity.DisplayMember = "CityName";
            cmbCity.ValueMember = "CityID";
            cmbCity.DataSource = StoredProcedure.Table("SP_ListCity");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when a list is empty, so a missing workflow or city is caught
            // here as a blank field.
            if (cmbWorkFlow.SelectedValue == null || cmbCity.SelectedValue == null || txtDistrict.Text.Trim() == "" ||
                txtRegion.Text.Trim() == "" || txtBlock.Text.Trim() == "" || txtHouse.Text.Trim() == "" ||
                txtCertificateNo.Text.Trim() == "" || txtCertificateDate.Text.Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً همه موارد درخواست را تکمیل کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            int district, region, block, house;
            // The four parts are parsed separately. For example "07" becomes 7 and "-3" is
            // accepted, but "7a" or "1.5" fails and stops the save.
            if (!int.TryParse(txtDistrict.Text.Trim(), out district) || !int.TryParse(txtRegion.Text.Trim(), out region) ||
                !int.TryParse(txtBlock.Text.Trim(), out block) || !int.TryParse(txtHouse.Text.Trim(), out house))
            {
                FarsiMessegeBox.Show("بخش های کد نوسازی باید عدد باشند", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // The certificate number and date are sent as trimmed text with no date check.
            // Whatever scalar comes back is treated as the new request number.
            var requestNo = StoredProcedure.Scalar("SP_InsertRequest", "@WorkFlowID", cmbWorkFlow.SelectedValue,
                                                   "@CityID", cmbCity.SelectedValue, "@District", district, "@Region", region,
                                                   "@Block", block, "@House", house, "@CertificateNo", txtCertificateNo.Text.Trim(),
                                                   "@CertificateDate", txtCertificateDate.Text.Trim(), "@UserID", UserID,
                                                   "@SL_ID", SLID, "@IP", IP);
            // The returned value is joined into the message as it is, and the dialog closes
            // without returning it to the caller.
            FarsiMessegeBox.Show("درخواست با شماره " + requestNo + " ثبت گردید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
