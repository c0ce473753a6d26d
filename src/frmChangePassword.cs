using System;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>Checks the user's current password, then stores the new one.</summary>
    public partial class frmChangePassword : Form
    {
        public Guid UserID = Guid.Empty;

        public frmChangePassword(Guid User_ID)
        {
            InitializeComponent();
            UserID = User_ID;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtCurrentPassword.Text == "" || txtNewPassword.Text == "" || txtRepeatPassword.Text == "")
            {
                FarsiMessegeBox.Show("لطفاً همه موارد را تکمیل کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            if (txtNewPassword.Text != txtRepeatPassword.Text)
            {
                FarsiMessegeBox.Show("کلمه عبور جدید و تکرار آن یکسان نیستند", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            if (Convert.ToInt32(StoredProcedure.Scalar("SP_CheckPassword", "@User_ID", UserID, "@Password", txtCurrentPassword.Text)) == 0)
            {
                FarsiMessegeBox.Show("کلمه عبور فعلی صحیح نیست", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            StoredProcedure.Scalar("SP_ChangePassword", "@User_ID", UserID, "@Password", txtNewPassword.Text);
            FarsiMessegeBox.Show("کلمه عبور تغییر کرد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
