/*
 * Covers recording a paraph on a request and how it controls sending the map to the step chosen in
 * SendToCompositeMaps. A request at step 2, held by location 1, with a group 3 file, is refused
 * when sent there without a paraph. After a paraph note is saved, it appears in the paraph
 * history, and the same send moves the request to step 12 at location 1001. The second test checks
 * that an empty note is refused and that saving is disabled for a request held by the office, so
 * Tbl_Paraph stays empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class ParaphTests : MainWindowTest
    {
        private static Action<Form> SendToCompositeMaps()
        {
            return form =>
            {
                var steps = Ui.Find<ComboBox>(form, "cmbStepID");
                // Picks the target step by its displayed name. If that name is missing, IndexOf
                // gives -1 and no step is selected.
                steps.SelectedIndex = steps.Items.IndexOf("ثبت نقشه های کامپوزیت");
                Ui.Click(form, "btnSend");
            };
        }

        [Fact]
        public void RecordedParaphIsInTheHistoryAndLetsTheMapGoToStep12()
        {
            var request = Db.Request(stepOrder: 2, slid: 1);
            Db.File(request, "licence.pdf", new byte[] {1}, "", 3);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnSend"),
                   form =>
                   {
                       SendToCompositeMaps()(form);
                       form.Close();
                   },
                   Ui.Message("لطفا نسبت به تکمیل پاراف اقدام نمایید"));
            Ui.Run(() => Ui.Click(main, "tsmiParaph"),
                   form =>
                   {
                       Ui.Find<TextBox>(form, "txtParaphNote").Text = "نقشه تأیید شد";
                       Ui.Click(form, "btnSave");
                   },
                   Ui.Message("پاراف نقشه ثبت گرديد"));
            Ui.Run(() => Ui.Click(main, "tsmiHistoryParaph"),
                   form =>
                   {
                       var row = Ui.Rows(form, "dgvParaph").Single();
                       // Columns 0, 1 and 3 hold the user's display name, the date (equal to the
                       // main window's date label) and the note text.
                       Assert.Equal("مدیر سامانه|" + Ui.Label(main, "tslbDate") + "|نقشه تأیید شد", row[0] + "|" + row[1] + "|" + row[3]);
                       form.Close();
                   });
            Ui.Run(() => Ui.Click(main, "tsbtnSend"), SendToCompositeMaps());

            // After the paraph, the send succeeds: the request moves to step 12 and is held by
            // location 1001.
            Assert.Equal("12|1001", Db.Scalar("SELECT CONCAT(StepOrder, '|', SL_ID) FROM Tbl_RequestInfo WHERE RequestNo = @p0", request));
        }

        [Fact]
        public void EmptyNoteIsRefusedAndWithoutCanEditNothingIsRecorded()
        {
            var atMunicipality = Db.Request(stepOrder: 2, slid: 1);
            var atOffice = Db.Request();
            Open(atMunicipality);

            Ui.Run(() => Ui.Click(main, "tsmiParaph"),
                   form =>
                   {
                       Ui.Click(form, "btnSave");
                       form.Close();
                   },
                   Ui.Message("توضیحات پاراف را وارد کنید"));
            // A step 1 request held by location 1001.
            Ui.Select(main, "dgvRequest", atOffice);
            Ui.Run(() => Ui.Click(main, "tsmiParaph"),
                   form =>
                   {
                       Assert.False(Ui.Find<Button>(form, "btnSave").Enabled);
                       form.Close();
                   });

            // No paraph row was written by either attempt.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Tbl_Paraph"));
        }
    }
}
