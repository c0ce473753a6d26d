/*
 * Covers a user's saved notes. A note can be written, listed, picked by subject on the send form,
 * edited in place and deleted. An empty subject or a subject used twice is refused. Write returns
 * a step that fills in subject and text and saves. This lets the same sequence run on the new-note
 * form and on the edit form opened from the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class NoteTests : MainWindowTest
    {
        private static Action<Form> Write(string subject, string text)
        {
            return form =>
            {
                Ui.Find<TextBox>(form, "txtSubject").Text = subject;
                Ui.Find<TextBox>(form, "txtNote").Text = text;
                Ui.Click(form, "btnSave");
            };
        }

        [Fact]
        public void NewNoteIsListedAndOfferedBySendForm()
        {
            var request = Db.Request();
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiUserNote"), Write("نقص مدارک", "مدارک ناقص است"), Ui.Message("توضیحات ذخیره گردید"));
            Ui.Run(() => Ui.Click(main, "tsmiViewNote"),
                   form =>
                   {
                       // Skip(1) drops the id column, leaving subject and text.
                       Assert.Equal("نقص مدارک|مدارک ناقص است", string.Join("|", Ui.Rows(form, "dgvNotes").Single().Skip(1)));
                       form.Close();
                   });
            Ui.Select(main, "dgvRequest", request);
            Ui.Run(() => Ui.Click(main, "tsbtnSend"),
                   form =>
                   {
                       var notes = Ui.Find<ComboBox>(form, "cmbUserNote");
                       // Choosing a note by its subject must copy its text into the send comment
                       // box.
                       notes.SelectedIndex = notes.Items.IndexOf("نقص مدارک");
                       Assert.Equal("مدارک ناقص است", Ui.Find<TextBox>(form, "txtSendComment").Text);
                       form.Close();
                   });
        }

        [Fact]
        public void EditedNoteKeepsItsIdAndDeletedNoteIsGone()
        {
            Db.Note(Db.Admin, "تأیید", "نقشه تأیید شد");
            // The id is made on the server by UUID(), so it is read back to check that editing
            // keeps it.
            var id = Db.Scalar("SELECT IDNote FROM Tbl_Note").ToString();
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiViewNote"),
                   form =>
                   {
                       Ui.Click(form, "btnEdit");
                       // The edited row keeps its id and subject, and now holds the new text.
                       Assert.Equal(id + "|تأیید|نقشه با اصلاحات تأیید شد", string.Join("|", Ui.Rows(form, "dgvNotes").Single()));
                       Ui.Click(form, "btnDelete");
                       Assert.Empty(Ui.Rows(form, "dgvNotes"));
                       form.Close();
                   },
                   form =>
                   {
                       // The edit form opens with the stored text already filled in.
                       Assert.Equal("نقشه تأیید شد", Ui.Find<TextBox>(form, "txtNote").Text);
                       Write("تأیید", "نقشه با اصلاحات تأیید شد")(form);
                   },
                   Ui.Message("توضیحات ذخیره گردید"),
                   Ui.Message("حذف توضیحات مطمئن", "بله"));

            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Tbl_Note"));
        }

        [Fact]
        public void EmptyOrRepeatedSubjectIsRefused()
        {
            Db.Note(Db.Admin, "تأیید", "نقشه تأیید شد");
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiUserNote"),
                   form =>
                   {
                       Write("", "متن")(form);
                       Write("تأیید", "متن دیگر")(form);
                       form.Close();
                   },
                   Ui.Message("عنوان و متن توضیحات را وارد کنید"),
                   Ui.Message("توضیحاتی با این عنوان قبلاً ثبت شده است"));

            // Only the original note remains, with its text unchanged.
            Assert.Equal("نقشه تأیید شد", Db.Scalar("SELECT GROUP_CONCAT(NoteUser) FROM Tbl_Note"));
        }
    }
}
