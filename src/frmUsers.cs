/*
 * Manages user accounts through stored procedures. The grid lists SP_ListUsers, and picking a row
 * copies that user into the fields and ticks the rights SP_ListUserRights returns. Save validates
 * the fields, checks the name, saves the user and rewrites its rights. Rights items and Sources
 * rows share positions, because items are added in row order, and every loop over rights depends
 * on that. SelectedUserID is the state the handlers share between selection and Save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// Lists the users; adds one or edits the selected one, with the rights granted to it. A right is
    /// the name of a control that Access_Level_Users in frmMain and frmResponder enables.
    /// </summary>
    public partial class frmUsers : Form
    {
        /// <summary>Guid.Empty while a new user is being entered.</summary>
        public Guid SelectedUserID = Guid.Empty;
        /// <summary>
        /// Rows of SP_ListSource: row i is the right shown as chkRights item i, so the English name
        /// of a ticked item is read from here by index.
        /// </summary>
        private readonly DataTable Sources;

        public frmUsers()
        {
            InitializeComponent();
            cmbLocation.DisplayMember = "SL_Title";
            cmbLocation.ValueMember = "SL_ID";
            cmbLocation.DataSource = StoredProcedure.Table("SP_ListServiceLocation");
            Sources = StoredProcedure.Table("SP_ListSource");
            foreach (DataRow source in Sources.Rows)
                chkRights.Items.Add(source["SourceNamePersian"].ToString());
            dgvUsers.DataSource = StoredProcedure.Table("SP_ListUsers");
            // Binding the grid can select its first row and fill the fields through
            // SelectionChanged; running New once the form is shown clears them, so the form opens
            // empty.
            Shown += btnNew_Click;
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvUsers.CurrentRow == null)
                return;
            var user = ((DataRowView) dgvUsers.CurrentRow.DataBoundItem).Row;
            // From here on, Save treats the form as editing this user.
            SelectedUserID = Guid.Parse(user["User_ID"].ToString());
            txtUserName.Text = user["UserName"].ToString();
            txtFirstName.Text = user["FirstName"].ToString();
            txtLastName.Text = user["LastName"].ToString();
            txtPassword.Text = "";
            cmbLocation.SelectedValue = user["SL_ID"];
            var rights = StoredProcedure.Table("SP_ListUserRights", "@User_ID", SelectedUserID);
            // Ticks item i when the user's rights hold a row with the same SourceNameEnglish as
            // Sources row i. For example, if row 2's name is among the rights, item 2 is checked
            // and items without a match are cleared.
            for (var i = 0; i < Sources.Rows.Count; i++)
                chkRights.SetItemChecked(i, rights.Select("SourceNameEnglish = '" + Sources.Rows[i]["SourceNameEnglish"] + "'").Length > 0);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // ClearSelection may raise SelectionChanged, which refills the fields from the current
            // row, so the resets come after it.
            dgvUsers.ClearSelection();
            SelectedUserID = Guid.Empty;
            txtUserName.Text = txtFirstName.Text = txtLastName.Text = txtPassword.Text = "";
            // A bound combo box falls back to its first item on the first -1; the second one clears it.
            cmbLocation.SelectedIndex = cmbLocation.SelectedIndex = -1;
            for (var i = 0; i < chkRights.Items.Count; i++)
                chkRights.SetItemChecked(i, false);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A password is required only for a new user.
            if (txtUserName.Text.Trim() == "" || txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "" ||
                cmbLocation.SelectedValue == null || (SelectedUserID == Guid.Empty && txtPassword.Text == ""))
            {
                FarsiMessegeBox.Show("لطفاً نام کاربری، نام، نام خانوادگی، محل خدمت و برای کاربر جدید کلمه عبور را وارد کنید", "توجّه",
                                     FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            if (Convert.ToInt32(StoredProcedure.Scalar("SP_CheckUserName", "@UserName", txtUserName.Text.Trim(), "@User_ID", SelectedUserID)) != 0)
            {
                FarsiMessegeBox.Show("این نام کاربری قبلاً ثبت شده است", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // The ID for the rights comes from SP_SaveUser's result, not SelectedUserID, which is
            // still Guid.Empty for a new user.
            var userID = StoredProcedure.Scalar("SP_SaveUser", "@User_ID", SelectedUserID, "@UserName", txtUserName.Text.Trim(),
                                                "@Password", txtPassword.Text, "@FirstName", txtFirstName.Text.Trim(),
                                                "@LastName", txtLastName.Text.Trim(), "@SL_ID", cmbLocation.SelectedValue);
            // Rights are replaced, not merged: all are deleted, then one is added per ticked item,
            // named from the Sources row at the same index.
            StoredProcedure.Scalar("SP_DeleteUserRights", "@User_ID", userID);
            foreach (int index in chkRights.CheckedIndices)
                StoredProcedure.Scalar("SP_AddUserRight", "@User_ID", userID, "@SourceNameEnglish", Sources.Rows[index]["SourceNameEnglish"]);
            FarsiMessegeBox.Show("کاربر ذخیره گردید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            dgvUsers.DataSource = StoredProcedure.Table("SP_ListUsers");
            btnNew_Click(this, EventArgs.Empty);
        }
    }
}
