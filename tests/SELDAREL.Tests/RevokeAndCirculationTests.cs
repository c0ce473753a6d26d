/*
 * Covers revoking a request and the circulation history of a request. A revoke with a reason sets
 * CI_Status to 2, stores the reason in Tbl_WorkFlowComments, writes a circulation row, and takes
 * the request off the list. A revoke is refused at step 12, refused without a reason, and undone
 * by answering no, and none of these writes anything. The circulation test writes a send and a
 * return directly and checks how each is listed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class RevokeAndCirculationTests : MainWindowTest
    {
        [Fact]
        public void RevokeStoresTheReasonAndTakesTheRequestOffTheList()
        {
            var request = Db.Request();
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnRevoke"),
                   form =>
                   {
                       Assert.Equal(request.ToString(), Ui.Find<Label>(form, "lbRequestNo").Text);
                       Ui.Find<TextBox>(form, "txtRevokeComment").Text = "انصراف مالک";
                       Ui.Click(form, "btnRevoke");
                   },
                   Ui.Message("ابطال درخواست مطمئن", "بله"));

            Assert.Empty(Ui.Rows(main, "dgvRequest"));
            Assert.Equal("0", Ui.Label(main, "tslbCountReq"));
            // Expects status 2, the reason as the comment, and one circulation row at step order 1
            // with SendStatus 2 and Db.Admin as the user.
            Assert.Equal("2|انصراف مالک|1:2:" + Db.Admin, Db.Scalar(
                "SELECT CONCAT_WS('|', r.CI_Status, c.Comments, CONCAT_WS(':', w.StepOrder, w.SendStatus, w.User_ID)) FROM Tbl_RequestInfo r" +
                " JOIN Tbl_WorkFlowComments c ON c.RequestNo = r.RequestNo JOIN Tbl_CirculationWorkFlow w ON w.RequestNo = r.RequestNo" +
                " WHERE r.RequestNo = @p0", request));
        }

        [Fact]
        public void RevokeIsRefusedWhereTheStepForbidsItWithoutReasonAndOnNo()
        {
            var request = Db.Request();
            var late = Db.Request(stepOrder: 12);
            Open(late);

            // A step 12 request cannot be revoked.
            Ui.Run(() => Ui.Click(main, "tsbtnRevoke"), Ui.Message("امکان ابطال وجود ندارد"));
            Ui.Select(main, "dgvRequest", request);
            Ui.Run(() => Ui.Click(main, "tsbtnRevoke"),
                   form =>
                   {
                       // Revoking with no reason is refused. After a reason is typed, answering no
                       // must leave the form open.
                       Ui.Click(form, "btnRevoke");
                       Ui.Find<TextBox>(form, "txtRevokeComment").Text = "اشتباه";
                       Ui.Click(form, "btnRevoke");
                       Assert.True(form.Visible);
                       form.Close();
                   },
                   Ui.Message("علت ابطال درخواست را وارد کنید"),
                   Ui.Message("ابطال درخواست مطمئن", "خیر"));

            Assert.Equal(2, Ui.Rows(main, "dgvRequest").Count);
            // The sum is zero only if no request changed status and no circulation row was
            // written.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Tbl_RequestInfo WHERE CI_Status <> 1") +
                            Db.Count("SELECT COUNT(*) FROM Tbl_CirculationWorkFlow"));
        }

        [Fact]
        public void CirculationListsSendsAndReturnsWithUserDateAndDirection()
        {
            var request = Db.Request(stepOrder: 2, slid: 1);
            // The send row uses step 2's StepID. The return row has StepOrder 2 but step 1's
            // StepID, and the expected listing names step 1 for it, so the listed name follows
            // StepID rather than StepOrder.
            Db.Scalar("INSERT INTO Tbl_CirculationWorkFlow (RequestNo, WorkFlowID, StepOrder, StepID, User_ID, CirculationDate, CirculationTime, SendStatus)" +
                      " SELECT @p0, '3cfe6138-0c7d-4d07-bb5f-455bf15af633', s.StepOrder, s.StepID, @p1, '1405/03/01', '08:00:00', 0 FROM Tbl_CIStep s WHERE s.StepOrder = 2;" +
                      " INSERT INTO Tbl_CirculationWorkFlow (RequestNo, WorkFlowID, StepOrder, StepID, User_ID, CirculationDate, CirculationTime, SendStatus)" +
                      " SELECT @p0, '3cfe6138-0c7d-4d07-bb5f-455bf15af633', 2, s.StepID, @p2, '1405/03/02', '09:30:00', 1 FROM Tbl_CIStep s WHERE s.StepOrder = 1",
                      request, Db.Office, Db.Admin);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnCirculationWork"),
                   form =>
                   {
                       // Rows list the step name, user name, date, time and a direction word,
                       // which differs for SendStatus 0 and 1.
                       Assert.Equal(new[]
                                    {
                                        "بررسی در شهرداری منطقه|علی رضایی|1405/03/01|08:00:00|ارسال",
                                        "ثبت درخواست در دفتر مهندسی|مدیر سامانه|1405/03/02|09:30:00|برگشت"
                                    },
                                    Ui.Rows(form, "dgvCirculation").Select(r => string.Join("|", r)));
                       form.Close();
                   });
        }
    }
}
