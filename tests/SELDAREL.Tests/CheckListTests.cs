/*
 * Drives the check-list menus of the main window against a request created in the database. Each
 * test opens the request, clicks a menu item and gives Ui.Run one handler per window that appears,
 * in order, to fill or inspect the grid and then confirm the message box. The first test follows
 * answers from saving, through editing, to the exported file. The others check that a request
 * created with a later step and slid leaves save and export disabled, and that answers saved from
 * the Shahr menu are not listed by the Eng edit form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class CheckListTests : MainWindowTest
    {
        /// <summary>
        /// A new name per test instance keeps repeated or parallel runs from reading each other's
        /// export. File.Delete does nothing when the export was never written, so a test that fails
        /// early still disposes cleanly.
        /// </summary>
        private readonly string output = Path.Combine(Path.GetTempPath(), "seldarel-checklist-" + Guid.NewGuid().ToString("N") + ".txt");

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(output);
        }

        /// <summary>
        /// Builds a handler for the check-list form. It first checks that the grid shows
        /// expectedRows items, then sets one row's met box (ticked only when met is 1) and its
        /// comment, and clicks save.
        /// </summary>
        private static Action<Form> Answer(int row, int met, string comment, int expectedRows)
        {
            return form =>
            {
                var grid = Ui.Find<DataGridView>(form, "dgvCheckList");
                Assert.Equal(expectedRows, grid.Rows.Count);
                grid.Rows[row].Cells["colIsMet"].Value = met == 1;
                grid.Rows[row].Cells["colComment"].Value = comment;
                Ui.Click(form, "btnSave");
            };
        }

        [Fact]
        public void SavedAnswersComeBackForEditingAndInTheOutputFile()
        {
            var request = Db.Request();
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsmiInsertCheckListEng"),
                   form =>
                   {
                       Assert.Equal("1-2-3-4", Ui.Find<Label>(form, "lbNosaziCode").Text);
                       Answer(0, 1, "دارد", 5)(form);
                   },
                   Ui.Message("چک ليست ذخيره گرديد"));
            // Saving stores a row for every grid line, all five and not only the answered one,
            // each tagged with the IP and host name shown in the main window's status bar.
            Assert.Equal(5, Db.Count("SELECT COUNT(*) FROM Tbl_CheckListAnswer WHERE RequestNo = @p0 AND IP = @p1 AND HostName = @p2",
                                     request, Ui.Label(main, "tslbIP"), Ui.Label(main, "tsHostName")));

            Ui.Run(() => Ui.Click(main, "tsmiEditCheckListEng"),
                   form =>
                   {
                       var first = Ui.Rows(form, "dgvCheckList")[0];
                       Assert.Equal("True|دارد", first[2] + "|" + first[3]);
                       Answer(1, 1, "عرض ۱۲۰", 5)(form);
                   },
                   Ui.Message("چک ليست ذخيره گرديد"));

            Ui.Run(() => Ui.Click(main, "tsmiExportCheckList"),
                   form =>
                   {
                       Ui.Click(form, "btnExport");
                       form.Close();
                   },
                   Ui.Pick(output),
                   Ui.Message("فايل خروجي چک ليست ذخيره گرديد"));

            var lines = File.ReadAllLines(output, Encoding.UTF8);
            Assert.Equal(5, lines.Length);
            // Each of the five lines is one item. lines[1] is the item answered on the edit pass,
            // with its ticked met box written as بلی.
            Assert.Equal("دفتر مهندسی\tعرض راهروها و درها مناسب عبور صندلی چرخدار\tبلی\tعرض ۱۲۰", lines[1]);
        }

        [Fact]
        public void WithoutCanEditNothingCanBeSaved()
        {
            var request = Db.Request(stepOrder: 5, slid: 1);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsmiInsertCheckListEng"),
                   form =>
                   {
                       Assert.False(Ui.Find<Button>(form, "btnSave").Enabled);
                       Assert.True(Ui.Find<DataGridView>(form, "dgvCheckList").ReadOnly);
                       form.Close();
                   });
            Ui.Run(() => Ui.Click(main, "tsmiExportCheckList"),
                   form =>
                   {
                       Assert.False(Ui.Find<Button>(form, "btnExport").Enabled);
                       form.Close();
                   });
        }

        [Fact]
        public void MunicipalityAnswersStayApartFromTheOffices()
        {
            var request = Db.Request(stepOrder: 2, slid: 1);
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsmiInsertCheckListShahr"), Answer(2, 1, "کپسول آتش نشانی", 3), Ui.Message("چک ليست ذخيره گرديد"));
            Ui.Run(() => Ui.Click(main, "tsmiEditCheckListEng"),
                   form =>
                   {
                       Assert.Empty(Ui.Rows(form, "dgvCheckList"));
                       form.Close();
                   });

            // Only row 2 was ticked, so the three stored answers read unmet, unmet, met, ordered
            // by ItemIDs 6, 7 and 8.
            Assert.Equal("6:0,7:0,8:1", Db.Scalar("SELECT GROUP_CONCAT(ItemID, ':', IsMet ORDER BY ItemID) FROM Tbl_CheckListAnswer WHERE RequestNo = @p0", request));
        }
    }
}
