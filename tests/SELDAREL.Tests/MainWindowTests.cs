/*
 * Checks the main window against rows that Db writes straight into the database. It covers which
 * requests each user sees, the count, name and date in the status strip, which menu items are
 * enabled, the new-work notice, refresh, archiving, and the exit question. Most tests write their
 * rows before main is set, so the first list already shows them. The refresh and notice tests add
 * rows afterwards to see whether the window picks them up. RequestNumbers reads column 0 of every
 * dgvRequest row as the list of request numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class MainWindowTests : MainWindowTest
    {
        private string[] RequestNumbers()
        {
            return Ui.Rows(main, "dgvRequest").Select(r => r[0]).ToArray();
        }

        [Fact]
        public void AdminSeesEveryActiveRequestWithCountNameAndServerDate()
        {
            var atOffice = Db.Request(slid: 1001);
            var atMunicipality = Db.Request(stepOrder: 2, slid: 1);
            // A request with CI_Status 2 must be left out, so only two rows are listed and the
            // count is 2.
            Db.Scalar("UPDATE Tbl_RequestInfo SET CI_Status = 2 WHERE RequestNo = @p0", Db.Request());

            main = Ui.Main("admin", 1);

            Assert.Equal(new[] {atOffice.ToString(), atMunicipality.ToString()}, RequestNumbers());
            Assert.Equal("2", Ui.Label(main, "tslbCountReq"));
            Assert.Equal("مدیر سامانه", Ui.Label(main, "tslbName"));
            var calendar = new PersianCalendar();
            var today = DateTime.Now;
            // The date label is today's date in the Persian calendar, with month and day padded to
            // two digits.
            Assert.Equal(calendar.GetYear(today) + "/" + calendar.GetMonth(today).ToString("00") + "/" +
                         calendar.GetDayOfMonth(today).ToString("00"), Ui.Label(main, "tslbDate"));
            var row = Ui.Rows(main, "dgvRequest")[1];
            // Row 1 is the step 2 request. It shows district 1, NosaziCode 1-2-3-4 from
            // Db.Request, step order 2 in column 12 and location 1 in column 14.
            Assert.Equal(new[] {"یزد", "1", "1-2-3-4", "2", "1"}, new[] {row[2], row[3], row[4], row[12], row[14]});
            Assert.Equal(Ui.Persian("بررسی در شهرداری منطقه / شهرداري منطقه يک"), Ui.Persian(row[13]));
            Assert.True(Ui.Enabled(main, "tsmiUsers"));
        }

        [Fact]
        public void OfficeUserSeesOnlyItsLocationsRequestsAndGrantedItems()
        {
            var own = Db.Request(slid: 1001);
            // Held by location 1, so office1 must not see it.
            Db.Request(stepOrder: 2, slid: 1);

            main = Ui.Main("office1", 0);

            Assert.Equal(new[] {own.ToString()}, RequestNumbers());
            Assert.Equal("1", Ui.Label(main, "tslbCountReq"));
            Assert.True(Ui.Enabled(main, "tsbtnSend"));
            Assert.True(Ui.Enabled(main, "tsmiNewRequest"));
            Assert.False(Ui.Enabled(main, "tsbtnRevoke"));
            Assert.False(Ui.Enabled(main, "tsmiUsers"));
        }

        [Fact]
        public void NewWorkNoticeShowsOnlyWhenTheServerCountDiffers()
        {
            // A short interval makes the server count check happen within the waits below. Reset
            // sets it back to 60.
            Db.Scalar("UPDATE Tbl_Setting SET IntervalNumber = 1");
            Db.Request();
            main = Ui.Main("admin", 1);
            // notifyIcon1 is a private field of frmMain, so it is read by reflection.
            var notice = (NotifyIcon) typeof(frmMain).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

            Ui.Wait(2.5);
            // The count has not changed since start, so the notice stays hidden.
            Assert.False(notice.Visible);

            Db.Request();
            Ui.Wait(2.5);
            // One more request makes the server count differ, and the notice shows.
            Assert.True(notice.Visible);
        }

        [Fact]
        public void RefreshShowsARequestAddedAfterTheStart()
        {
            main = Ui.Main("admin", 1);
            Assert.Empty(RequestNumbers());

            var added = Db.Request();
            Ui.Click(main, "tsbtnRefresh");

            Assert.Equal(new[] {added.ToString()}, RequestNumbers());
            Assert.Equal("1", Ui.Label(main, "tslbCountReq"));
        }

        [Fact]
        public void ArchiveIsRefusedWhereNotFileableAndAsksFirst()
        {
            var open = Db.Request();
            // A step 14 request at location 11 can be archived. The step 1 request cannot.
            var ended = Db.Request(stepOrder: 14, slid: 11);
            main = Ui.Main("admin", 1);

            Ui.Select(main, "dgvRequest", open);
            Ui.Run(() => Ui.Click(main, "tsbtnSendToArchiveRequest"), Ui.Message("امکان بایگانی کردن درخواست وجود ندارد"));
            Ui.Select(main, "dgvRequest", ended);
            // Answering no to the question leaves both requests listed.
            Ui.Run(() => Ui.Click(main, "tsbtnSendToArchiveRequest"), Ui.Message("بایگانی کردن درخواست مطمئن", "خیر"));
            Assert.Equal(2, RequestNumbers().Length);

            Ui.Run(() => Ui.Click(main, "tsbtnSendToArchiveRequest"), Ui.Message("بایگانی کردن درخواست مطمئن", "بله"));

            Assert.Equal(new[] {open.ToString()}, RequestNumbers());
            // The archived request gets CI_Status 3. Count reads that single value as an int.
            Assert.Equal(3, Db.Count("SELECT CI_Status FROM Tbl_RequestInfo WHERE RequestNo = @p0", ended));
        }

        [Fact]
        public void ExitAsksAndNoKeepsTheWindowOpen()
        {
            main = Ui.Main("admin", 1);

            // Answering no cancels the close: the window is neither disposed nor hidden. Answering
            // yes below disposes it.
            Ui.Run(() => main.Close(), Ui.Message("خروج از برنامه مطمئن", "خیر"));
            Assert.False(main.IsDisposed);
            Assert.True(main.Visible);

            Ui.Run(() => main.Close(), Ui.Message("خروج از برنامه مطمئن", "بله"));
            Assert.True(main.IsDisposed);
        }
    }
}
