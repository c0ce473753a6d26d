/*
 * Exercises a request's stored files: adding one file, adding several at step 13, viewing, saving,
 * commenting and deleting stored files, and writing the help document. Each test instance gets its
 * own temporary folder. The constructor creates it, MakeFile writes input files into it, and
 * Dispose removes it with everything inside after the base class has disposed. Results are checked
 * directly in Tbl_DataFile through Db: file names, sizes, groups, IsDeleted flags and stored bytes
 * are compared with what went in.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SELDAREL.Tests
{
    public class FileTests : MainWindowTest
    {
        /// <summary>
        /// The Guid in "N" form is 32 hex digits with no hyphens. This gives every instance a
        /// folder name no other run shares, and xUnit makes a new instance for each test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "seldarel-test-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public override void Dispose()
        {
            base.Dispose();
            // The true argument deletes recursively, so the folder goes even when a test left
            // files in it.
            Directory.Delete(folder, true);
        }

        private string MakeFile(string name, int size)
        {
            var path = Path.Combine(folder, name);
            // Byte i is (i * 7 + name length) cut to a byte. For plan.dwg (8 characters) the file
            // starts 8, 15, 22, so files of equal size but different name lengths differ in
            // content.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte) (i * 7 + name.Length)).ToArray());
            return path;
        }

        private static Action<Form> AddFile(string comment)
        {
            // Takes the first entry in the group list. The first test's assertion shows this entry
            // is stored as CI_FileGroup 1 at step 1.
            return form =>
            {
                Ui.Click(form, "btnAddFile");
                Ui.Find<ComboBox>(form, "cmbFileGroup").SelectedIndex = 0;
                Ui.Find<TextBox>(form, "txtComments").Text = comment;
                Ui.Click(form, "btnSave");
            };
        }

        [Fact]
        public void AddFileStoresTheFileAndASecondDrawingReplacesTheFirst()
        {
            var request = Db.Request();
            Open(request);
            var first = MakeFile("plan.dwg", 20000);

            Ui.Run(() => Ui.Click(main, "tsbtnAddFile"), AddFile("نسخه اول"), Ui.Pick(first));

            // Expects the comment stored as typed, group 1, size 20000 as text, and IsDeleted 0.
            Assert.Equal("plan.dwg|.dwg|20000|1|نسخه اول|0", Db.Scalar(
                "SELECT CONCAT_WS('|', FileName, FileExtension, FileSize, CI_FileGroup, Comments, IsDeleted) FROM Tbl_DataFile WHERE RequestNo = @p0", request));
            Assert.Equal(File.ReadAllBytes(first), Db.Scalar("SELECT FileData FROM Tbl_DataFile WHERE RequestNo = @p0", request));

            Ui.Run(() => Ui.Click(main, "tsbtnAddFile"), AddFile("نسخه دوم"), Ui.Pick(MakeFile("plan2.dwg", 10)));

            // A second .dwg on the same request leaves the first row in place but flags it
            // deleted. Only the newest one stays live.
            Assert.Equal("plan.dwg:1,plan2.dwg:0", Db.Scalar(
                "SELECT GROUP_CONCAT(FileName, ':', IsDeleted ORDER BY File_ID) FROM Tbl_DataFile WHERE RequestNo = @p0", request));
            // The replaced row records Db.Admin as the user who deleted it.
            Assert.Equal(Db.Admin.ToString(), Db.Scalar("SELECT UserDelete FROM Tbl_DataFile WHERE FileName = 'plan.dwg'").ToString());

            Ui.Run(() => Ui.Click(main, "tsbtnAddFile"), AddFile("نسخه سوم"), Ui.Pick(MakeFile("PLAN3.DWG", 10)));

            // PLAN3.DWG replaces plan2.dwg even though its extension is in upper case, so the
            // replacement matches extensions without regard to case.
            Assert.Equal("plan.dwg:1,plan2.dwg:1,PLAN3.DWG:0", Db.Scalar(
                "SELECT GROUP_CONCAT(FileName, ':', IsDeleted ORDER BY File_ID) FROM Tbl_DataFile WHERE RequestNo = @p0", request));
        }

        [Fact]
        public void AddFileWithoutGroupOrPathIsRefused()
        {
            var request = Db.Request();
            Open(request);

            // First tries to save with no group chosen, then with a group chosen but no file. Both
            // attempts are expected to be refused.
            Ui.Run(() => Ui.Click(main, "tsbtnAddFile"),
                   form =>
                   {
                       Ui.Click(form, "btnSave");
                       Ui.Find<ComboBox>(form, "cmbFileGroup").SelectedIndex = 1;
                       Ui.Click(form, "btnSave");
                       Ui.Click(form, "btnCancel");
                   },
                   Ui.Message("لطفاً گروه فایل را مشخص کنید"),
                   Ui.Message("نام فایل و مسیر فایل را مشخص کنید"));

            // Zero rows shows that neither refused save wrote anything.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM Tbl_DataFile"));
        }

        [Fact]
        public void AddFilesAtStep13SavesEveryListedFileUnderTheGroupItWasListedUnder()
        {
            // Gives step 13 group 4 alongside its seeded group 5. Reset deletes this row again.
            Db.Scalar("INSERT INTO Tbl_StepFileGroup (StepOrder, CI_FileGroup) VALUES (13, 4)");
            var request = Db.Request(stepOrder: 13, slid: 2000);
            // A live group 4 file that already exists, which must end up flagged deleted once new
            // files are saved under that group.
            Db.File(request, "old.dwg", new byte[] {1}, group: 4);
            Open(request);
            string a = MakeFile("a.pdf", 100), b = MakeFile("b.pdf", 200), c = MakeFile("c.dwg", 300);

            Ui.Run(() => Ui.Click(main, "tsbtnAddFile"),
                   form =>
                   {
                       Ui.Find<ComboBox>(form, "cmbFileGroup").SelectedIndex = 0;
                       Ui.Click(form, "btnChooseFile");
                       // All three picked files are listed. Making row 1 current and deleting it
                       // drops b.pdf.
                       Assert.Equal(3, Ui.Rows(form, "dgvListFiles").Count);
                       var list = Ui.Find<DataGridView>(form, "dgvListFiles");
                       list.CurrentCell = list.Rows[1].Cells[1];
                       Ui.Click(form, "btnDeleteFile");
                       // The group is changed after listing and before saving. The assertion below
                       // shows each file keeps the group it was listed under, which is 4.
                       Ui.Find<ComboBox>(form, "cmbFileGroup").SelectedIndex = 1;
                       Ui.Click(form, "btnSaveFiles");
                   },
                   Ui.Pick("\"" + a + "\" \"" + b + "\" \"" + c + "\""),
                   Ui.Message("با موفقیت ذخیره"));

            // Expects old.dwg flagged deleted, and a.pdf and c.dwg live in group 4 with their own
            // sizes. b.pdf is absent.
            Assert.Equal("old.dwg|.dwg|1|4|1,a.pdf|.pdf|100|4|0,c.dwg|.dwg|300|4|0", Db.Scalar(
                "SELECT GROUP_CONCAT(CONCAT_WS('|', FileName, FileExtension, FileSize, CI_FileGroup, IsDeleted) ORDER BY File_ID) FROM Tbl_DataFile WHERE RequestNo = @p0", request));
            Assert.Equal(File.ReadAllBytes(c), Db.Scalar("SELECT FileData FROM Tbl_DataFile WHERE FileName = 'c.dwg'"));
        }

        [Fact]
        public void ViewSaveDeleteAndCommentOfStoredFiles()
        {
            // A request at step 2 held by location 1. It has a live group 3 file with a comment, a
            // live group 0 file, and a third file flagged deleted, which must not be listed.
            var request = Db.Request(stepOrder: 2, slid: 1);
            var bytes = Enumerable.Range(0, 5000).Select(i => (byte) i).ToArray();
            var kept = Db.File(request, "licence.pdf", bytes, "پروانه امضا شده", 3);
            var dropped = Db.File(request, "old.pdf", new byte[] {1, 2});
            Db.Scalar("UPDATE Tbl_DataFile SET IsDeleted = 1 WHERE File_ID = @p0", Db.File(request, "gone.pdf", new byte[] {9}));
            // The viewing folder is cleared first, so that Single() below finds only the file
            // written by the view action.
            var viewFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/SELDAREL";
            if (Directory.Exists(viewFolder))
                Directory.Delete(viewFolder, true);
            var saved = Path.Combine(folder, "saved.pdf");
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnViewFile"),
                   form =>
                   {
                       // Only the two live files are listed. The group 0 file shows a different
                       // label from the named group 3.
                       Assert.Equal(new[] {"licence.pdf|پروانه شهرسازی|علی رضایی", "old.pdf|نامشخص|علی رضایی"},
                                    Ui.Rows(form, "dgvFile").Select(r => r[1] + "|" + r[2] + "|" + r[5]));
                       Ui.Select(form, "dgvFile", kept);
                       try
                       {
                           Ui.Click(form, "tsbtnViewFile");
                       }
                       catch (Win32Exception)
                       {
                           // Mono refuses to hand a document without an execute bit to an opener.
                       }
                       // The viewed copy must hold exactly the stored bytes.
                       Assert.Equal(bytes, File.ReadAllBytes(Directory.GetFiles(viewFolder).Single()));
                       Ui.Click(form, "tsbtnSaveFile");
                       Ui.Click(form, "tsbtnViewComments");
                       Ui.Select(form, "dgvFile", dropped);
                       Ui.Click(form, "tsbtnDeleteFile");
                       // After the delete, only licence.pdf remains in the grid.
                       Assert.Equal(new[] {"licence.pdf"}, Ui.Rows(form, "dgvFile").Select(r => r[1]));
                       form.Close();
                   },
                   Ui.Pick(saved),
                   Ui.Message("", "OK"),
                   Ui.Message("پروانه امضا شده"),
                   Ui.Message("حذف ردیف مورد نظر مطمئن", "بله"));

            // The save wrote the stored bytes to saved.pdf in the test folder.
            Assert.Equal(bytes, File.ReadAllBytes(saved));
            // The deleted file stays in the table, flagged deleted, with Db.Admin as the deleting
            // user.
            Assert.Equal("1|" + Db.Admin, Db.Scalar("SELECT CONCAT(IsDeleted, '|', UserDelete) FROM Tbl_DataFile WHERE File_ID = @p0", dropped));
        }

        [Fact]
        public void DeleteIsOfferedOnlyAtSteps2And10()
        {
            // Step 12 is neither 2 nor 10, so the delete button must be disabled.
            var request = Db.Request(stepOrder: 12, slid: 1001);
            Db.File(request, "map.dwg", new byte[] {1});
            Open(request);

            Ui.Run(() => Ui.Click(main, "tsbtnViewFile"),
                   form =>
                   {
                       Assert.False(Ui.Enabled(form, "tsbtnDeleteFile"));
                       form.Close();
                   });
        }

        [Fact]
        public void HelpWritesTheStoredPdfToTheTempFolder()
        {
            main = Ui.Main("admin", 1);
            // The TempFolder setting is cleared first, so that Single() below sees only the help
            // file.
            var folderOfHelp = Properties.Settings.Default.TempFolder;
            if (Directory.Exists(folderOfHelp))
                Directory.Delete(folderOfHelp, true);

            try
            {
                Ui.Click(main, "tsmiHelp");
            }
            catch (Win32Exception)
            {
                // Mono refuses to hand a document without an execute bit to an opener.
            }

            // The file written must match the HelpFile bytes stored in Tbl_Setting byte for byte.
            Assert.Equal(Db.Scalar("SELECT HelpFile FROM Tbl_Setting"), File.ReadAllBytes(Directory.GetFiles(folderOfHelp).Single()));
        }
    }
}
