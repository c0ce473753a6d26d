/*
 * Covers the user-performance report, the registered-requests report, date validation on both, and
 * the about box. Show types the from and to dates and clicks show. Circulation writes a
 * circulation row directly, copying the step columns of the target step order. The performance
 * test seeds sends (SendStatus 0) and returns (SendStatus 1) by two users. It checks that a user
 * granted tsmiUserPerformance sees only their own counts within the range, while admin with empty
 * dates sees every user's counts over all dates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class ReportTests : MainWindowTest
    {
        private static Action<Form> Show(string from, string to)
        {
            return form =>
            {
                Ui.Find<TextBox>(form, "txtFromDate").Text = from;
                Ui.Find<TextBox>(form, "txtToDate").Text = to;
                Ui.Click(form, "btnShow");
            };
        }

        /// <summary>
        /// SendStatus 0 is a send and 1 is a return, as the circulation listing shows. If no step
        /// row has toStep, nothing is inserted.
        /// </summary>
        private static void Circulation(int request, Guid user, int toStep, string date, int sendStatus)
        {
            Db.Scalar("INSERT INTO Tbl_CirculationWorkFlow (RequestNo, WorkFlowID, StepOrder, StepID, User_ID, CirculationDate, CirculationTime, SendStatus)" +
                      " SELECT @p0, '3cfe6138-0c7d-4d07-bb5f-455bf15af633', s.StepOrder, s.StepID, @p1, @p2, '10:00:00', @p3 FROM Tbl_CIStep s WHERE s.StepOrder = @p4",
                      request, user, date, sendStatus, toStep);
        }

        [Fact]
        public void PerformanceCountsSendsAndReturnsPerStepWithinTheDates()
        {
            var request = Db.Request();
            // Within the range, Office has two sends to step 2 and one return to step 1. The send
            // to step 2 in the following month falls outside the range.
            Circulation(request, Db.Office, 2, "1405/03/01", 0);
            Circulation(request, Db.Office, 2, "1405/03/05", 0);
            Circulation(request, Db.Office, 1, "1405/03/06", 1);
            Circulation(request, Db.Office, 2, "1405/04/01", 0);
            Circulation(request, Db.Admin, 12, "1405/03/02", 0);
            // Gives office1 the performance menu for this test. Reset deletes the grant again.
            Db.Scalar("INSERT INTO Tbl_AccessLevel (User_ID, SourceNameEnglish) VALUES (@p0, 'tsmiUserPerformance')", Db.Office);
            main = Ui.Main("office1", 0);

            Ui.Run(() => Ui.Click(main, "tsmiUserPerformance"),
                   form =>
                   {
                       Show("1405/03/01", "1405/03/31")(form);
                       // office1 sees only its own rows. Step 1 shows 0 sends and 1 return, and
                       // step 2 shows 2 sends. The admin's step 12 send is left out.
                       Assert.Equal(new[] {"علی رضایی|ثبت درخواست در دفتر مهندسی|0|1", "علی رضایی|بررسی در شهرداری منطقه|2|0"},
                                    Ui.Rows(form, "dgvPerformance").Select(r => string.Join("|", r)));
                       form.Close();
                   });
            // The first window is disposed before opening one for admin.
            main.Dispose();

            main = Ui.Main("admin", 1);
            Ui.Run(() => Ui.Click(main, "tsmiUserPerformance"),
                   form =>
                   {
                       // With both dates empty there is no date limit, so step 2 now counts 3
                       // sends, and admin's step 12 send appears. Sorting ordinally means the test
                       // does not depend on the order of the rows.
                       Show("", "")(form);
                       Assert.Equal(new[]
                                    {
                                        "علی رضایی|بررسی در شهرداری منطقه|3|0", "علی رضایی|ثبت درخواست در دفتر مهندسی|0|1",
                                        "مدیر سامانه|ثبت نقشه های کامپوزیت|1|0"
                                    },
                                    Ui.Rows(form, "dgvPerformance").Select(r => string.Join("|", r)).OrderBy(r => r, StringComparer.Ordinal));
                       form.Close();
                   });
        }

        [Fact]
        public void ReportListsExactlyTheRequestsRegisteredInTheRange()
        {
            // Four registration dates: one the day before the range, one on its first day, one
            // inside it, and one after its end.
            var dates = new[] {"1405/01/31", "1405/02/01", "1405/02/20", "1405/03/01"};
            var requests = dates.Select(d =>
            {
                var request = Db.Request();
                Db.Scalar("UPDATE Tbl_RequestInfo SET RequestDate = @p0 WHERE RequestNo = @p1", d, request);
                return request.ToString();
            }).ToArray();
            // The third request is archived, and must still be listed, showing its archived
            // status.
            Db.Scalar("UPDATE Tbl_RequestInfo SET CI_Status = 3 WHERE RequestNo = @p0", requests[2]);
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiReportForNezam"),
                   form =>
                   {
                       Show("1405/02/01", "1405/02/31")(form);
                       var rows = Ui.Rows(form, "dgvReport");
                       // Only the two requests dated inside the range are listed, in registration
                       // order.
                       Assert.Equal(new[] {requests[1], requests[2]}, rows.Select(r => r[0]));
                       Assert.Equal("یزد|1-2-3-4|100|علی رضایی|1405/02/20|ثبت درخواست در دفتر مهندسی|بایگانی شده",
                                    string.Join("|", rows[1].Skip(1).Take(3).Concat(rows[1].Skip(5))));
                       Assert.Equal("2", Ui.Find<Label>(form, "lbCount").Text);
                       form.Close();
                   });
        }

        [Fact]
        public void MalformedDatesAreRefused()
        {
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiUserPerformance"),
                   form =>
                   {
                       // The performance form refuses a date written with dashes even when the
                       // other date is empty. The report form below refuses an empty date, because
                       // it needs both.
                       Show("1405-03-01", "")(form);
                       form.Close();
                   },
                   Ui.Message("تاریخ باید به صورت yyyy/MM/dd وارد شود"));
            Ui.Run(() => Ui.Click(main, "tsmiReportForNezam"),
                   form =>
                   {
                       Show("1405/02/01", "")(form);
                       form.Close();
                   },
                   Ui.Message("هر دو تاریخ را به صورت yyyy/MM/dd وارد کنید"));
        }

        [Fact]
        public void AboutShowsTheAssemblysProductAndVersion()
        {
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiAboutUs"),
                   form =>
                   {
                       Assert.Equal("SELDAREL", Ui.Find<Label>(form, "labelProductName").Text);
                       // The version label must show the version of the assembly that holds
                       // frmMain, after a fixed prefix.
                       Assert.Equal("نسخه " + typeof(frmMain).Assembly.GetName().Version, Ui.Find<Label>(form, "labelVersion").Text);
                       Assert.Contains("Copyright", Ui.Find<Label>(form, "labelCopyright").Text);
                       Ui.Click(form, "okButton");
                   });
        }
    }
}
