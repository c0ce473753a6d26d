/*
 * Workflow UI tests that seed requests, files, notes and comments through Db, open a request in
 * the main window and then drive the send, send-back, comments and responder forms. Moves flattens
 * everything a request's workflow stored into one string, so each test can check the result with a
 * single comparison. Refused actions are checked by expecting the message and then checking that
 * Moves still shows the request where it started. Search fills the responder toolbar and checks
 * the count label after each search.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class WorkflowTests : MainWindowTest
    {
        /// <summary>
        /// Builds "StepOrder|SL_ID|moves|comments", where moves are "StepOrder:SendStatus:User_ID"
        /// entries in CirculationID order and comments are in CommentID order, both joined by
        /// GROUP_CONCAT's default comma. IFNULL turns a request with no rows into empty segments,
        /// so an untouched request at step 1 and location 1001 reads "1|1001||".
        /// </summary>
        private static string Moves(int request)
        {
            return (string) Db.Scalar(
                "SELECT CONCAT((SELECT CONCAT_WS('|', StepOrder, SL_ID) FROM Tbl_RequestInfo WHERE RequestNo = @p0), '|'," +
                " IFNULL((SELECT GROUP_CONCAT(CONCAT_WS(':', StepOrder, SendStatus, User_ID) ORDER BY CirculationID) FROM Tbl_CirculationWorkFlow WHERE RequestNo = @p0), ''), '|'," +
                " IFNULL((SELECT GROUP_CONCAT(Comments ORDER BY CommentID) FROM Tbl_WorkFlowComments WHERE RequestNo = @p0), ''))", request);
        }

        [Fact]
        public void SendMovesTheRequestWithTheChosenNoteAsComment()
        {
            var request = Db.Request();
            Db.File(request, "plan.dwg", new byte[] {1});
            Db.File(request, "plan.pdf", new byte[] {2});
            // Picking this note in the send form must copy its text into txtSendComment, which
            // then becomes the stored comment.
            Db.Note(Db.Admin, "تکمیل", "مدارک کامل است");
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnSend"),
                   form =>
                   {
                       Ui.Find<ComboBox>(form, "cmbStepID").SelectedIndex = 0;
                       Ui.Find<ComboBox>(form, "cmbUserNote").SelectedIndex = 0;
                       Assert.Equal("مدارک کامل است", Ui.Find<TextBox>(form, "txtSendComment").Text);
                       Ui.Click(form, "btnSend");
                       // Checked after the click, so the form still exposes the test database's
                       // connection string once the send is done.
                       Assert.Equal(Db.Connection, ((frmSendRequestNew) form).ConnectionString);
                   });

            // The request moves to step 2 at location 1, and one circulation row with SendStatus 0
            // is recorded for the admin.
            Assert.Equal("2|1|2:0:" + Db.Admin + "|مدارک کامل است", Moves(request));
            // Column 12 of the single remaining row in the main grid shows the new step.
            Assert.Equal("2", Ui.Rows(main, "dgvRequest").Single()[12]);
        }

        [Fact]
        public void SendIsRefusedWithoutStepOrWithoutDrawingAndPdf()
        {
            var request = Db.Request();
            Db.File(request, "plan.pdf", new byte[] {2});
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnSend"),
                   form =>
                   {
                       // The first click has no step chosen. The second click has a step, but only
                       // a PDF is attached, so each click should raise one of the two refusals in
                       // turn.
                       Ui.Click(form, "btnSend");
                       Ui.Find<ComboBox>(form, "cmbStepID").SelectedIndex = 0;
                       Ui.Click(form, "btnSend");
                       form.Close();
                   },
                   Ui.Message("جهت ارسال مرحله را انتخاب نمایید"),
                   Ui.Message("حتما باید فایل DWG,PDF اضافه گردد"));

            Assert.Equal("1|1001||", Moves(request));
        }

        [Fact]
        public void SendBackMovesTheRequestToTheChosenStepAndLocation()
        {
            var request = Db.Request(stepOrder: 12);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnBack"),
                   form =>
                   {
                       // From step 12 only one target step is offered.
                       Assert.Equal(new[] {"بررسی در شهرداری منطقه"}, Ui.Find<ComboBox>(form, "cmbStepID").Items.Cast<string>());
                       Ui.Find<ComboBox>(form, "cmbStepID").SelectedIndex = 0;
                       Ui.Find<ComboBox>(form, "cmbLocation").SelectedIndex = 0;
                       Ui.Find<TextBox>(form, "txtBackComment").Text = "نقشه اصلاح شود";
                       Ui.Click(form, "btnBack");
                   });

            // A send-back is recorded with SendStatus 1 and the step the request was at (12), and
            // the request itself moves to step 2 at location 1.
            Assert.Equal("2|1|12:1:" + Db.Admin + "|نقشه اصلاح شود", Moves(request));
        }

        [Fact]
        public void SendBackToStep3AfterFirstPickingStep1TakesStep3AndItsLocation()
        {
            // Step 3 is activated so that it appears as a send-back target next to step 1.
            Db.Scalar("UPDATE Tbl_CIStep SET Activated = 1 WHERE StepOrder = 3");
            var request = Db.Request(stepOrder: 2, slid: 1);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnBack"),
                   form =>
                   {
                       var steps = Ui.Find<ComboBox>(form, "cmbStepID");
                       steps.SelectedItem = "ثبت درخواست در دفتر مهندسی";
                       Ui.Find<ComboBox>(form, "cmbLocation").SelectedIndex = 0;
                       // Changing the step after a location was chosen must reload the locations;
                       // picking index 0 again takes the location that belongs to step 3, which
                       // shows in the result as SL_ID 1001.
                       steps.SelectedItem = "اصلاح توسط دفتر مهندسی";
                       Ui.Find<ComboBox>(form, "cmbLocation").SelectedIndex = 0;
                       Ui.Find<TextBox>(form, "txtBackComment").Text = "نقشه اصلاح شود";
                       Ui.Click(form, "btnBack");
                   });

            Assert.Equal("3|1001|2:1:" + Db.Admin + "|نقشه اصلاح شود", Moves(request));
        }

        [Fact]
        public void SendBackIsRefusedAtEarlyStepsAndWithoutComment()
        {
            var early = Db.Request();
            var request = Db.Request(stepOrder: 12);
            Open(early);

            // A request at the first step gets the refusal message right away, and no send-back
            // form is opened.
            Ui.Run(() => Ui.Click(main, "tsbtnBack"), Ui.Message("درخواست در این مرحله امکان برگشت ندارد"));
            Ui.Select(main, "dgvRequest", request);
            Ui.Run(() => Ui.Click(main, "tsbtnBack"),
                   form =>
                   {
                       Ui.Find<ComboBox>(form, "cmbStepID").SelectedIndex = 0;
                       Ui.Find<ComboBox>(form, "cmbLocation").SelectedIndex = 0;
                       Ui.Click(form, "btnBack");
                       form.Close();
                   },
                   Ui.Message("مرحله و مکان و توضیحات برگشت باید تکمیل گردد"));

            // Without a comment the send-back is refused, and the request keeps its step 12 and
            // location 1001 with no rows added.
            Assert.Equal("12|1001||", Moves(request));
        }

        [Fact]
        public void CommentsListInOrderWithAuthorDateAndTime()
        {
            var request = Db.Request();
            Db.Scalar("INSERT INTO Tbl_WorkFlowComments (RequestNo, UserComment, CommentDate, CommentTime, Comments) VALUES" +
                      " (@p0, @p1, '1405/01/02', '09:00:00', 'اول'), (@p0, @p2, '1405/01/03', '10:30:00', 'دوم')", request, Db.Office, Db.Admin);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsBtnComments"),
                   form =>
                   {
                       // Line breaks are normalized so the comparison does not depend on how the
                       // rich text box stores them.
                       var text = Ui.Find<RichTextBox>(form, "richTextBoxNote").Text.Replace("\r\n", "\n");
                       // Each comment becomes a line "[author display name]-[date]-[time]:", then
                       // its text, then a blank line, in insertion order.
                       Assert.Equal("[علی رضایی]-[1405/01/02]-[09:00:00]:\nاول\n\n[مدیر سامانه]-[1405/01/03]-[10:30:00]:\nدوم\n\n", text);
                       form.Close();
                   });
        }

        /// <summary>
        /// Splits the code on '-' and pairs the parts with the district, region, block and house
        /// boxes; "1-2-3-4" fills them with 1, 2, 3 and 4. Zip stops at the shorter list, and
        /// "-2-3-4" leaves the district empty.
        /// </summary>
        private static Action<Form> Search(string requestNo, string code, int found)
        {
            return form =>
            {
                var parts = code.Split('-');
                Ui.Find<ToolStrip>(form, "toolStrip1").Items["tstxtRequestNo"].Text = requestNo;
                foreach (var part in new[] {"tstxtDistrict", "tstxtRegion", "tstxtBlock", "tstxtHouse"}.Zip(parts, Tuple.Create))
                    Ui.Find<ToolStrip>(form, "toolStrip1").Items[part.Item1].Text = part.Item2;
                Ui.Click(form, "tsbtnSearch");
                Assert.Equal(found.ToString(), Ui.Label(form, "tslbFound"));
            };
        }

        [Fact]
        public void ResponderFindsByNumberAndByCodeAndKeepsAnOfficeToItsOwn()
        {
            var own = Db.Request(district: 1);
            // Same district as own, but it belongs to office 1002, so office1 must never find it.
            var other = Db.Request(district: 1, office: 1002);
            Db.Request(district: 2);
            Db.Scalar("INSERT INTO Tbl_WorkFlowComments (RequestNo, UserComment, CommentDate, CommentTime, Comments) VALUES" +
                      " (@p0, @p1, '1405/01/02', '09:00:00', 'پاسخ')", other, Db.Admin);
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiResponder"),
                   form =>
                   {
                       // A blank number with an all-zero code, and a number of 0 with an empty
                       // district, both find nothing.
                       Search("", "0-0-0-0", 0)(form);
                       Search("0", "-2-3-4", 0)(form);
                       Search(other.ToString(), "0-0-0-0", 1)(form);
                       Assert.Equal(new[] {other.ToString()}, Ui.Rows(form, "dgvRequest").Select(r => r[0]));
                       // Searching by the code matches both district-1 requests and leaves out the
                       // district-2 one.
                       Search("0", "1-2-3-4", 2)(form);
                       Assert.Equal(new[] {own.ToString(), other.ToString()}, Ui.Rows(form, "dgvRequest").Select(r => r[0]));
                       Ui.Select(form, "dgvRequest", other);
                       // Viewing comments opens a second form, which the next handler checks for
                       // the comment added to this request.
                       Ui.Click(form, "tsbtnViewComments");
                       form.Close();
                   },
                   form =>
                   {
                       Assert.Contains("پاسخ", Ui.Find<RichTextBox>(form, "richTextBoxNote").Text);
                       form.Close();
                   });
            main.Dispose();

            main = Ui.Main("office1", 0);
            Ui.Run(() => Ui.Click(main, "tsmiResponder"),
                   form =>
                   {
                       // Logged in as office1, the same code search finds only its own request,
                       // and searching the other office's number finds nothing.
                       Search("0", "1-2-3-4", 1)(form);
                       Assert.Equal(new[] {own.ToString()}, Ui.Rows(form, "dgvRequest").Select(r => r[0]));
                       Search(other.ToString(), "0-0-0-0", 0)(form);
                       form.Close();
                   });
        }
    }
}
