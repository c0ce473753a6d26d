/*
 * Covers registering a request from the new-request form. A filled form adds a row at the first
 * step to the list and raises the count. A missing field, or a district that is not a number, is
 * refused without writing any row. Fill picks the first city and types fixed region, block, house
 * and date values, and the caller supplies the district and certificate number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class NewRequestTests : MainWindowTest
    {
        private static void Fill(Form form, string district, string certificateNo)
        {
            Ui.Find<ComboBox>(form, "cmbCity").SelectedIndex = 0;
            // Each entry is a control name and a value joined by a colon. This works because none
            // of the values contains a colon.
            foreach (var field in new[] {"txtDistrict:" + district, "txtRegion:12", "txtBlock:7", "txtHouse:30", "txtCertificateNo:" + certificateNo, "txtCertificateDate:1405/02/10"})
                Ui.Find<TextBox>(form, field.Split(':')[0]).Text = field.Split(':')[1];
        }

        [Fact]
        public void RegisteredRequestJoinsTheListAtTheFirstStep()
        {
            Db.Request();
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiNewRequest"),
                   form =>
                   {
                       Fill(form, "3", "5521");
                       Ui.Click(form, "btnSave");
                   },
                   Ui.Message("ثبت گردید"));

            Assert.Equal("2", Ui.Label(main, "tslbCountReq"));
            var row = Ui.Rows(main, "dgvRequest").Last();
            // NosaziCode joins district, region, block and house, giving 3-12-7-30. The new row
            // starts at step order 1.
            Assert.Equal(new[] {"یزد", "3", "3-12-7-30", "5521", "1405/02/10", "5000", "مدیر سامانه", "1"},
                         new[] {row[2], row[3], row[4], row[5], row[6], row[7], row[8], row[12]});
            Assert.Equal(Ui.Label(main, "tslbDate"), row[9]);
            // The stored IP matches the IP label, and the new request has CI_Status 1.
            Assert.Equal(Ui.Label(main, "tslbIP") + "|1", Db.Scalar("SELECT CONCAT(IP, '|', CI_Status) FROM Tbl_RequestInfo WHERE RequestNo = @p0", row[0]));
        }

        [Fact]
        public void MissingFieldOrNonNumberCodeIsRefused()
        {
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiNewRequest"),
                   form =>
                   {
                       Fill(form, "3", "");
                       Ui.Click(form, "btnSave");
                       // A district written as a word instead of digits must be refused. The final
                       // check of zero rows shows that neither attempt wrote a request.
                       Fill(form, "سه", "5521");
                       Ui.Click(form, "btnSave");
                       form.Close();
                   },
                   Ui.Message("همه موارد درخواست را تکمیل کنید"),
                   Ui.Message("کد نوسازی باید عدد باشند"));

            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Tbl_RequestInfo"));
        }
    }
}
