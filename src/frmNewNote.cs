/*
 * Creates or edits one note for a user through stored procedures. The constructor stores the note
 * and user ids and, in edit mode, fills both boxes from SP_GetNote. The save handler then checks
 * the trimmed fields, asks SP_CheckNoteSubject about the subject, calls SP_SaveNote and closes.
 */
using System;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    /// <summary>
    /// Writes a new default note (IDNote Guid.Empty) or, with edit, changes the note IDNote. The
    /// send forms find a note by its subject, so a user's subjects are unique.
    /// </summary>
    public partial class frmNewNote : Form
    {
        public Guid IDNote = Guid.Empty;
        public Guid UserID = Guid.Empty;

        public frmNewNote(Guid ID_Note, Guid User_ID, string UserName, bool edit)
        {
            InitializeComponent();
            IDNote = ID_Note;
            UserID = User_ID;
            lbUserName.Text = UserName;
            if (edit)
            {
                // Edit mode expects SP_GetNote to return at least one row for IDNote and reads
                // only the first.
                var note = StoredProcedure.Table("SP_GetNote", "@IDNote", IDNote).Rows[0];
                txtSubject.Text = note["SubjectNoteUser"].ToString();
                txtNote.Text = note["NoteUser"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A field holding only spaces counts as empty, because the check looks at the trimmed
            // text.
            if (txtSubject.Text.Trim() == "" || txtNote.Text.Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً عنوان و متن توضیحات را وارد کنید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // Any nonzero count stops the save. IDNote is sent along with the user and the trimmed
            // subject.
            if (Convert.ToInt32(StoredProcedure.Scalar("SP_CheckNoteSubject", "@UserID", UserID, "@SubjectNoteUser", txtSubject.Text.Trim(),
                                                       "@IDNote", IDNote)) != 0)
            {
                FarsiMessegeBox.Show("توضیحاتی با این عنوان قبلاً ثبت شده است", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                return;
            }
            // The same IDNote is sent here, so Guid.Empty goes out for a new note. The result is
            // ignored, and both texts are stored trimmed.
            StoredProcedure.Scalar("SP_SaveNote", "@IDNote", IDNote, "@UserID", UserID, "@SubjectNoteUser", txtSubject.Text.Trim(),
                                   "@NoteUser", txtNote.Text.Trim());
            FarsiMessegeBox.Show("توضیحات ذخیره گردید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
