/*
 * UI tests for password change and user administration, each driving the real forms through the Ui
 * helpers and then checking Tbl_Users and Tbl_AccessLevel with Db queries. Passwords and Fill fill
 * a form's boxes and press save, so one open form can take several attempts in a row.
 * ChooseFirstUser selects a grid row through the grid's own mouse handling instead of setting the
 * selection directly. Each test keeps its main window in the inherited main field and disposes it
 * before logging in as a different user.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class UserTests : MainWindowTest
    {
        /// <summary>
        /// Returns a step that fills all three password boxes and presses save, so a test can make
        /// several attempts on the same open form.
        /// </summary>
        private static Action<Form> Passwords(string current, string fresh, string repeat)
        {
            return form =>
            {
                Ui.Find<TextBox>(form, "txtCurrentPassword").Text = current;
                Ui.Find<TextBox>(form, "txtNewPassword").Text = fresh;
                Ui.Find<TextBox>(form, "txtRepeatPassword").Text = repeat;
                Ui.Click(form, "btnSave");
            };
        }

        [Fact]
        public void ChangedPasswordIsStoredAndAWrongCurrentOneRefused()
        {
            main = Ui.Main("office1", 0);

            Ui.Run(() => Ui.Click(main, "tsmiChangePass"),
                   form =>
                   {
                       // Only the third attempt has the right current password and a matching
                       // repeat; the three expected messages follow the same order as the
                       // attempts.
                       Passwords("wrong", "new-secret", "new-secret")(form);
                       Passwords("office1", "new-secret", "other")(form);
                       Passwords("office1", "new-secret", "new-secret")(form);
                   },
                   Ui.Message("کلمه عبور فعلی صحیح نیست"),
                   Ui.Message("کلمه عبور جدید و تکرار آن یکسان نیستند"),
                   Ui.Message("کلمه عبور تغییر کرد"));

            // The stored password is compared with the SQL SHA2 256-bit hash of the new text, so a
            // row matches only if the final save stored the hash.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM Tbl_Users WHERE UserName = 'office1' AND Password = SHA2('new-secret', 256)"));
        }

        /// <summary>
        /// With an empty location the combo box is left without a selection, which is how the
        /// missing-field case is produced; each right must match an item exactly, because
        /// FindStringExact returns -1 for no match and SetItemChecked rejects that index.
        /// </summary>
        private static void Fill(Form form, string userName, string location, params string[] rights)
        {
            Ui.Find<TextBox>(form, "txtUserName").Text = userName;
            Ui.Find<TextBox>(form, "txtFirstName").Text = "سارا";
            Ui.Find<TextBox>(form, "txtLastName").Text = "احمدی";
            Ui.Find<TextBox>(form, "txtPassword").Text = "pass";
            var locations = Ui.Find<ComboBox>(form, "cmbLocation");
            if (location != "")
                locations.SelectedIndex = locations.FindStringExact(location);
            var rightList = Ui.Find<CheckedListBox>(form, "chkRights");
            foreach (var right in rights)
                rightList.SetItemChecked(rightList.FindStringExact(right), true);
            Ui.Click(form, "btnSave");
        }

        /// <summary>Chooses the grid's first row, as a click does, and checks that the fields hold that user.</summary>
        private static void ChooseFirstUser(Form form)
        {
            // Calls the protected OnMouseDown and OnMouseUp through reflection at a point 5 pixels
            // inside the cell at column 1, row 0, so the grid reacts as it would to a real click.
            var grid = Ui.Find<DataGridView>(form, "dgvUsers");
            var cell = grid.GetCellDisplayRectangle(1, 0, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            foreach (var handler in new[] {"OnMouseDown", "OnMouseUp"})
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] {click});
            Assert.Equal(Ui.Rows(form, "dgvUsers")[0][1], Ui.Find<TextBox>(form, "txtUserName").Text);
        }

        [Fact]
        public void AddedUserStartsWithExactlyItsRightAndItsLocationsRequests()
        {
            var atDistrict1 = Db.Request(stepOrder: 2, slid: 1);
            Db.Request(stepOrder: 2, slid: 2);
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiUsers"),
                   form =>
                   {
                       Fill(form, "region1", "شهرداري منطقه يک", "ارسال");
                       // Selecting region1 by its User_ID and saving again edits that row, so only
                       // region1 and region2 are added to the two users that were already there.
                       Ui.Select(form, "dgvUsers", Db.Scalar("SELECT User_ID FROM Tbl_Users WHERE UserName = 'region1'"));
                       Ui.Find<TextBox>(form, "txtFirstName").Text = "زهرا";
                       Ui.Click(form, "btnSave");
                       Fill(form, "region2", "شهرداري منطقه يک");
                       ChooseFirstUser(form);
                       form.Close();
                   },
                   Ui.Message("کاربر ذخیره گردید"),
                   Ui.Message("کاربر ذخیره گردید"),
                   Ui.Message("کاربر ذخیره گردید"));
            // The main window is disposed before another user logs in, so the assertions below
            // read the new window only.
            main.Dispose();
            Assert.Equal(4, Db.Count("SELECT COUNT(*) FROM Tbl_Users"));
            // Selecting the first row and closing without saving must leave the admin row's first
            // name unchanged and give it no access-level rows.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM Tbl_Users WHERE UserName = 'admin' AND FirstName = 'مدیر'" +
                                     " AND NOT EXISTS (SELECT * FROM Tbl_AccessLevel a WHERE a.User_ID = Tbl_Users.User_ID)"));

            main = Ui.Main("region1", 0);

            Assert.Equal("زهرا احمدی", Ui.Label(main, "tslbName"));
            // Only the request at location 1 is listed, which matches the location assigned to
            // region1; the request at location 2 stays hidden.
            Assert.Equal(new[] {atDistrict1.ToString()}, Ui.Rows(main, "dgvRequest").Select(r => r[0]));
            Assert.True(Ui.Enabled(main, "tsbtnSend"));
            // Collects every listed control that is still enabled, so a failure names the exact
            // items; region1's single right enables sending only.
            Assert.Equal(new string[0], new[] {"tsbtnRefresh", "tsbtnBack", "tsmiNewRequest", "tsmiUsers", "tsmiHelp", "tsmiParaph"}.Where(i => Ui.Enabled(main, i)));
        }

        [Fact]
        public void DuplicateUserNameOrMissingFieldIsRefused()
        {
            main = Ui.Main("admin", 1);

            Ui.Run(() => Ui.Click(main, "tsmiUsers"),
                   form =>
                   {
                       // A user is chosen before pressing New, so the later saves must create rows
                       // rather than overwrite the chosen one.
                       ChooseFirstUser(form);
                       Ui.Click(form, "btnNew");
                       Fill(form, "office2", "");
                       Fill(form, "office1", "دفتر مهندسی شماره ۲");
                       form.Close();
                   },
                   Ui.Message("لطفاً نام کاربری، نام، نام خانوادگی، محل خدمت"),
                   Ui.Message("این نام کاربری قبلاً ثبت شده است"));

            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM Tbl_Users"));
            // The refused duplicate must not change the existing office1 row, which keeps SL_ID
            // 1001.
            Assert.Equal(1001, Db.Count("SELECT SL_ID FROM Tbl_Users WHERE UserName = 'office1'"));
        }
    }
}
