/*
 * Lists the notes SP_ListNotes returns for one user. The selected note can be opened in frmNewNote
 * or removed with SP_DeleteNote, and the grid is reloaded after either.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>The user's default notes; the selected one is edited or deleted.</summary>
    public partial class frmViewNotes : Form
    {
        public Guid UserID = Guid.Empty;
        public string UserName = string.Empty;

        public frmViewNotes(Guid User_ID, string User_Name)
        {
            InitializeComponent();
            UserID = User_ID;
            UserName = User_Name;
            Text += " - " + UserName;
            InitNotes();
        }

        private void InitNotes()
        {
            dgvNotes.DataSource = StoredProcedure.Table("SP_ListNotes", "@UserID", UserID);
        }

        /// <summary>
        /// Warns and returns Guid.Empty when no row is current; both buttons stop on that value.
        /// </summary>
        private Guid SelectedNote()
        {
            if (dgvNotes.CurrentRow == null)
            {
                FarsiMessegeBox.Show("توضیحاتی انتخاب نشده است", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return Guid.Empty;
            }
            return Guid.Parse(((DataRowView) dgvNotes.CurrentRow.DataBoundItem)["IDNote"].ToString());
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var note = SelectedNote();
            if (note == Guid.Empty)
                return;
            // ShowDialog blocks until the editor closes, so the reload sees its changes; the
            // reload runs whether or not anything was saved.
            new frmNewNote(note, UserID, UserName, true).ShowDialog();
            InitNotes();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var note = SelectedNote();
            // Because of the || order, the confirmation appears only when a note is chosen, and No
            // is the default button.
            if (note == Guid.Empty ||
                FarsiMessegeBox.Show("آيا براي حذف توضیحات مطمئن هستيد؟", "توجّه", FMessegeBoxButtons.YesNo, FMessegeBoxIcons.Question,
                                     FMessegeBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            StoredProcedure.Scalar("SP_DeleteNote", "@IDNote", note);
            InitNotes();
        }
    }
}
