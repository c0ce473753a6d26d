using System;
using System.Data;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// The checklist of design requirements for public buildings: one list's items for a request,
    /// each with whether the design meets it and a comment. Saving (only when CanEdit) replaces the
    /// request's earlier answers, stamped with the client's IP and host name.
    /// </summary>
    public partial class frmInsertCheckListEng : Form
    {
        /// <summary>Tbl_CheckListItem.ListType of the engineering office's list; 2 is the municipality's.</summary>
        protected const int EngineeringList = 1;

        public int Request_No = 0;
        public int StepOrder = 0;
        public string IP = string.Empty;
        public string HostName = string.Empty;
        public bool CanEdit = false;
        public int ListType = EngineeringList;

        public frmInsertCheckListEng(int RequestNo, string NosaziCode, int Step_Order, string IP_Address, string Host_Name, bool Can_Edit)
            : this(RequestNo, NosaziCode, Step_Order, IP_Address, Host_Name, Can_Edit, EngineeringList, false, "تکميل فرم چک ليست دفتر مهندسي")
        {
        }

        /// <summary>savedOnly lists only the items already answered for the request.</summary>
        protected frmInsertCheckListEng(int RequestNo, string NosaziCode, int Step_Order, string IP_Address, string Host_Name,
                                        bool Can_Edit, int listType, bool savedOnly, string title)
        {
            InitializeComponent();
            Request_No = RequestNo;
            StepOrder = Step_Order;
            IP = IP_Address;
            HostName = Host_Name;
            CanEdit = Can_Edit;
            ListType = listType;
            Text = title;
            lbRequestNo.Text = RequestNo.ToString();
            lbNosaziCode.Text = NosaziCode;
            var items = StoredProcedure.Table("SP_ListCheckList", "@RequestNo", RequestNo, "@ListType", listType,
                                              "@SavedOnly", savedOnly ? 1 : 0);
            // The check box column shows the stored 0/1 answer as a bool.
            items.Columns.Add("Met", typeof(bool));
            foreach (DataRow row in items.Rows)
                row["Met"] = Convert.ToInt32(row["IsMet"]) == 1;
            dgvCheckList.DataSource = items;
            dgvCheckList.ReadOnly = !CanEdit;
            btnSave.Enabled = CanEdit;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvCheckList.EndEdit();
            foreach (DataRow row in ((DataTable) dgvCheckList.DataSource).Rows)
            {
                StoredProcedure.Scalar("SP_SaveCheckListAnswer", "@RequestNo", Request_No, "@ItemID", row["ItemID"],
                                       "@IsMet", (bool) row["Met"] ? 1 : 0, "@Comment", row["Comment"].ToString().Trim(),
                                       "@IP", IP, "@HostName", HostName);
            }
            FarsiMessegeBox.Show("چک ليست ذخيره گرديد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            Close();
        }
    }
}
