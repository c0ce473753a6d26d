/*
 * Lets the user pick files from disk, list them in a grid and store them against one request in
 * SQL Server through stored procedures. The constructor loads the step's file-type filter and file
 * groups, the group combo fixes the group code and name copied into each row added, and the save
 * handler reads every listed file again from disk and sends it to the database. Each row holds
 * group code, group name, full path, file name, extension and byte size, in cells 0 to 5; viewing,
 * deleting and saving all read these cells by index. Every query opens and closes its own
 * connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using MasoudCryptorEngine;
using FMessegeBox;
using System.Diagnostics;

namespace SELDAREL
{
    public partial class frmAddFileNew : Form
    {
        /// <summary>
        /// Only a prefix; the constructor appends the decrypted setting, so any query made before
        /// that append would use an incomplete connection string.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";

        public frmAddFileNew(int Request_No, int Step_Order, Guid User_ID , string City , string NosaziCode)
        {
            InitializeComponent();

            // Has to run before the two lookups below, which both connect with this string.
            ConnectionSELDAREL = ConnectionSELDAREL + CryptorEngine.Decrypt(Properties.Settings.Default.SELDARELConnection.ToString(), true);

            // The field initializers further down run before this constructor body, so these
            // assignments are not overwritten by the zero and empty defaults.
            RequestNo = Request_No;
            StepOrder = Step_Order;
            UserID = User_ID;
            // A null City or NosaziCode throws here, since Trim is called on them.
            tslbCity.Text = City.Trim();
            tslbNosaziCode.Text = NosaziCode.Trim();
            tslbRequestNo.Text = RequestNo.ToString().Trim();


            // Both lookups run in the constructor, so a database or parse failure throws out of
            // construction and no form is created.
            GetExtentionStepForExe();
            InitCIFileGroup();
        }

        public int RequestNo = 0;
        public int StepOrder = 0;
        public Guid UserID = System.Guid.Empty;
        /// <summary>
        /// Group code shared by the combo handler and the lookups; each row added copies its value
        /// at that moment into hidden cell 0.
        /// </summary>
        public int CI_FileGroup = 0;
        /// <summary>
        /// Used as OpenFileDialog.Filter, so the stored value must be in the dialog's
        /// "description|pattern" form or setting the filter throws.
        /// </summary>
        public string Extention = String.Empty;
        /// <summary>
        /// Group name copied into visible cell 1 of each new row.
        /// </summary>
        public string FileGroup = String.Empty;

        private void GetExtentionStepForExe()
        {
            SqlConnection Conn = new SqlConnection();
            Conn.ConnectionString = ConnectionSELDAREL;
            Conn.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetExtentionStepForExe";
            Cmd.Parameters.AddWithValue("@StepOrder", StepOrder);
            SqlDataReader SqlData = Cmd.ExecuteReader();
            // Only the first row is read; with no row returned, the column indexer below throws.
            SqlData.Read();

            Extention = SqlData["StepExtentionFile"].ToString().Trim();

            SqlData.Close();
            Conn.Close();
        }

        /// <summary>
        /// Asks the database whether the step uses file groups; if it does, fills the combo with
        /// the group names, otherwise disables it and sets the group to code 0 with a fixed
        /// placeholder name.
        /// </summary>
        private void InitCIFileGroup()
        {
            SqlConnection Conn = new SqlConnection();
            Conn.ConnectionString = ConnectionSELDAREL;
            Conn.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_CheckInitCIFileGroupForExe";
            Cmd.Parameters.AddWithValue("@StepOrder", StepOrder);
            SqlDataReader SqlData = Cmd.ExecuteReader();
            SqlData.Read();

            // A non-numeric or null column fails int.Parse and throws.
            int Check = int.Parse(SqlData["CI_FileGroup"].ToString());

            SqlData.Close();
            Conn.Close();

            if (Check == 0)
            {
                // With the combo disabled its Text stays empty, so for any step other than 4 or 9
                // the choose button always stops at the group warning.
                cmbFileGroup.Enabled = false;
                CI_FileGroup = 0;
                FileGroup = "نامشخص";
            }
            else
            {
                SqlConnection ConnA = new SqlConnection();
                ConnA.ConnectionString = ConnectionSELDAREL;
                ConnA.Open();

                SqlCommand CmdA = new SqlCommand();
                CmdA.Connection = ConnA;
                CmdA.CommandType = CommandType.StoredProcedure;
                CmdA.CommandText = "SP_InitCIFileGroupForExe";
                CmdA.Parameters.AddWithValue("@StepOrder", StepOrder);
                SqlDataReader SqlDataA = CmdA.ExecuteReader();

                while (SqlDataA.Read())
                {
                    cmbFileGroup.Items.Add(SqlDataA["FileGroup"].ToString().Trim());
                    // Overwritten on each row, so after the loop the code is the last row's value;
                    // e.g. rows with codes 3 and 7 leave 7 here while FileGroup stays empty until
                    // a name is picked.
                    CI_FileGroup = int.Parse(SqlDataA["CI_FileGroup"].ToString());
                }

                SqlDataA.Close();
                ConnA.Close();
            }
        }

        /// <summary>
        /// Looks up the group code by the displayed name and sets FileGroup to match; rows already
        /// in the grid keep the group they were added with.
        /// </summary>
        private void cmbFileGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection();
            Conn.ConnectionString = ConnectionSELDAREL;
            Conn.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GETCI_FileGroupForExe";
            Cmd.Parameters.AddWithValue("@FileGroup", cmbFileGroup.Text.ToString().Trim());
            SqlDataReader SqlData = Cmd.ExecuteReader();
            SqlData.Read();

            CI_FileGroup = int.Parse(SqlData["CI_FileGroup"].ToString());

            SqlData.Close();
            Conn.Close();

            // A code of 0 from the database gets the same placeholder name as a step without
            // groups.
            if (CI_FileGroup == 0)
            {
                FileGroup = "نامشخص";
            }
            else
            {
                FileGroup = cmbFileGroup.Text.ToString().Trim(); 
            }
        }

        /// <summary>
        /// Adds one grid row per file picked in the multi-select dialog; the two branches differ
        /// only in whether a group must be chosen first.
        /// </summary>
        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            // Steps 4 and 9 skip the group check, so their rows take the current CI_FileGroup and
            // FileGroup, which may still be the defaults 0 and empty.
            if (StepOrder == 4 || StepOrder == 9)
            {
                openFileDialog1.Filter = Extention;
                openFileDialog1.Title = "انتخاب فایل";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fName in openFileDialog1.FileNames)
                    {
                        string PathString = fName;
                        string PrintFileName = Path.GetFileName(PathString);
                        string PrintExtention = Path.GetExtension(PathString);
                        // The whole file is read only to get its length; a 2048-byte file gets
                        // "2048" in the size cell.
                        byte[] Data = File.ReadAllBytes(PathString);

                        dgvListFiles.Rows.Add(CI_FileGroup, FileGroup, PathString, PrintFileName, PrintExtention, Data.Length.ToString());
                    }
                }

                // Runs even when the dialog is cancelled, so the counter always matches the grid.
                tslbCountRow.Text = dgvListFiles.RowCount.ToString();
            }
            else
            {
                if (cmbFileGroup.Text.Trim().Length == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی لطفا نوع گروه فایل را انتخاب نمایید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
                    return;
                }

                openFileDialog1.Filter = Extention;
                openFileDialog1.Title = "انتخاب فایل";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fName in openFileDialog1.FileNames)
                    {
                        string PathString = fName;
                        string PrintFileName = Path.GetFileName(PathString);
                        string PrintExtention = Path.GetExtension(PathString);
                        byte[] Data = File.ReadAllBytes(PathString);

                        dgvListFiles.Rows.Add(CI_FileGroup, FileGroup, PathString, PrintFileName, PrintExtention, Data.Length.ToString());
                    }
                }

                tslbCountRow.Text = dgvListFiles.RowCount.ToString();
            }
        }

        private void btnViewFile_Click(object sender, EventArgs e)
        {
            if (dgvListFiles.RowCount == 0)
            {
                FarsiMessegeBox.Show("موردی جهت مشاهده تصویر انتخاب نشده است", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
                return;
            }

            // Cell 2 is the full path; Process.Start hands it to the program associated with the
            // file's type.
            Process.Start(dgvListFiles.SelectedRows[0].Cells[2].Value.ToString());
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes the row holding the current cell, which with full-row selection is normally the
        /// highlighted one.
        /// </summary>
        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            if (dgvListFiles.RowCount == 0)
            {
                FarsiMessegeBox.Show("موردی جهت حذف انتخاب نشده است", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
                return;
            }

            dgvListFiles.Rows.RemoveAt(dgvListFiles.CurrentRow.Index);
            // Keeps the status bar count in step with the grid after removal.
            tslbCountRow.Text = dgvListFiles.RowCount.ToString().Trim();
        }

        /// <summary>
        /// For each row in order, asks whether the request already has a file in that row's group;
        /// if not it inserts, if so a ".dwg" row first triggers the delete procedure and then
        /// inserts, and any other row is inserted alongside. Rows are saved one by one with no
        /// transaction around the loop.
        /// </summary>
        private void btnSaveFiles_Click(object sender, EventArgs e)
        {
            if (dgvListFiles.RowCount == 0)
            {
                FarsiMessegeBox.Show("موردی جهت ذخیره وجود ندارد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
                return;
            }

            // If any row throws, rows before it stay stored, the success message is not shown and
            // the form stays open.
            for (int i = 0; i < dgvListFiles.RowCount; i++)
            {
                SqlConnection ConnExe = new SqlConnection();
                ConnExe.ConnectionString = ConnectionSELDAREL;
                ConnExe.Open();

                SqlCommand CmdExe = new SqlCommand();
                CmdExe.Connection = ConnExe;
                CmdExe.CommandType = CommandType.StoredProcedure;
                CmdExe.CommandText = "SP_CheckAddFileForExe";
                CmdExe.Parameters.AddWithValue("@RequestNo", RequestNo);
                // The existence check, the drawing delete and the insert all take the group from
                // the row's hidden cell 0, the group it was listed under.
                CmdExe.Parameters.AddWithValue("@CI_FileGroup", int.Parse(dgvListFiles.Rows[i].Cells[0].Value.ToString()));

                // The scalar is parsed as a count; any non-zero value means the request already
                // holds a file in this group.
                int CheckExe = int.Parse(CmdExe.ExecuteScalar().ToString());
                ConnExe.Close();

                if (CheckExe == 0)
                {
                    SqlConnection ConnIoE = new SqlConnection();
                    ConnIoE.ConnectionString = ConnectionSELDAREL;
                    ConnIoE.Open();

                    SqlCommand CmdIoE = new SqlCommand();
                    CmdIoE.Connection = ConnIoE;
                    CmdIoE.CommandType = CommandType.StoredProcedure;
                    CmdIoE.CommandText = "SP_AddFile";

                    // The file is read again from its path, so what gets stored is the file as it
                    // is on disk now, while the size cell still holds the length seen when it was
                    // chosen.
                    byte[] DataE = File.ReadAllBytes(dgvListFiles.Rows[i].Cells[2].Value.ToString());

                    CmdIoE.Parameters.AddWithValue("@RequestNo", RequestNo);
                    CmdIoE.Parameters.AddWithValue("@FileName", dgvListFiles.Rows[i].Cells[3].Value.ToString());
                    CmdIoE.Parameters.AddWithValue("@FileExtension", dgvListFiles.Rows[i].Cells[4].Value.ToString());
                    CmdIoE.Parameters.AddWithValue("@FileSize", dgvListFiles.Rows[i].Cells[5].Value.ToString());
                    CmdIoE.Parameters.AddWithValue("@FileData", DataE);
                    CmdIoE.Parameters.AddWithValue("@UserAdd", UserID);
                    CmdIoE.Parameters.AddWithValue("@Comments", String.Empty);
                    CmdIoE.Parameters.AddWithValue("@CI_FileGroup", int.Parse(dgvListFiles.Rows[i].Cells[0].Value.ToString()));

                    CmdIoE.ExecuteNonQuery();
                    ConnIoE.Close();
                }
                else
                {
                    // Only a ".dwg" extension, in any case, goes down the replace path. Any other
                    // file is added next to the existing ones.
                    if (dgvListFiles.Rows[i].Cells[4].Value.ToString().Trim().ToLower() == ".dwg")
                    {
                        SqlConnection ConnFd = new SqlConnection();
                        ConnFd.ConnectionString = ConnectionSELDAREL;
                        ConnFd.Open();

                        SqlCommand CmdFd = new SqlCommand();
                        CmdFd.Connection = ConnFd;
                        CmdFd.CommandType = CommandType.StoredProcedure;
                        CmdFd.CommandText = "SP_AutoDeleteDWGFileForExe";
                        CmdFd.Parameters.AddWithValue("@RequestNo", RequestNo);
                        CmdFd.Parameters.AddWithValue("@CI_FileGroup", int.Parse(dgvListFiles.Rows[i].Cells[0].Value.ToString()));
                        CmdFd.Parameters.AddWithValue("@UserID", UserID);
                        // Both values come from properties that each open their own connection and
                        // call the server, evaluated while this connection is still open.
                        CmdFd.Parameters.AddWithValue("@DateDelete", ShamsiCurrentDate);
                        CmdFd.Parameters.AddWithValue("@TimeDelete", GetTimeFromServer);

                        CmdFd.ExecuteNonQuery();
                        ConnFd.Close();

                        // After the delete procedure runs, the new drawing is inserted with the
                        // same parameters as the plain insert path.
                        SqlConnection ConnIAI = new SqlConnection();
                        ConnIAI.ConnectionString = ConnectionSELDAREL;
                        ConnIAI.Open();

                        SqlCommand CmdIAI = new SqlCommand();
                        CmdIAI.Connection = ConnIAI;
                        CmdIAI.CommandType = CommandType.StoredProcedure;
                        CmdIAI.CommandText = "SP_AddFile";

                        byte[] DataAI = File.ReadAllBytes(dgvListFiles.Rows[i].Cells[2].Value.ToString());

                        CmdIAI.Parameters.AddWithValue("@RequestNo", RequestNo);
                        CmdIAI.Parameters.AddWithValue("@FileName", dgvListFiles.Rows[i].Cells[3].Value.ToString());
                        CmdIAI.Parameters.AddWithValue("@FileExtension", dgvListFiles.Rows[i].Cells[4].Value.ToString());
                        CmdIAI.Parameters.AddWithValue("@FileSize", dgvListFiles.Rows[i].Cells[5].Value.ToString());
                        CmdIAI.Parameters.AddWithValue("@FileData", DataAI);
                        CmdIAI.Parameters.AddWithValue("@UserAdd", UserID);
                        CmdIAI.Parameters.AddWithValue("@Comments", String.Empty);
                        CmdIAI.Parameters.AddWithValue("@CI_FileGroup", int.Parse(dgvListFiles.Rows[i].Cells[0].Value.ToString()));

                        CmdIAI.ExecuteNonQuery();
                        ConnIAI.Close();
                    }
                    else
                    {
                        SqlConnection ConnIoANE = new SqlConnection();
                        ConnIoANE.ConnectionString = ConnectionSELDAREL;
                        ConnIoANE.Open();

                        SqlCommand CmdIoANE = new SqlCommand();
                        CmdIoANE.Connection = ConnIoANE;
                        CmdIoANE.CommandType = CommandType.StoredProcedure;
                        CmdIoANE.CommandText = "SP_AddFile";

                        byte[] DataANE = File.ReadAllBytes(dgvListFiles.Rows[i].Cells[2].Value.ToString());

                        CmdIoANE.Parameters.AddWithValue("@RequestNo", RequestNo);
                        CmdIoANE.Parameters.AddWithValue("@FileName", dgvListFiles.Rows[i].Cells[3].Value.ToString());
                        CmdIoANE.Parameters.AddWithValue("@FileExtension", dgvListFiles.Rows[i].Cells[4].Value.ToString());
                        CmdIoANE.Parameters.AddWithValue("@FileSize", dgvListFiles.Rows[i].Cells[5].Value.ToString());
                        CmdIoANE.Parameters.AddWithValue("@FileData", DataANE);
                        CmdIoANE.Parameters.AddWithValue("@UserAdd", UserID);
                        CmdIoANE.Parameters.AddWithValue("@Comments", String.Empty);
                        CmdIoANE.Parameters.AddWithValue("@CI_FileGroup", int.Parse(dgvListFiles.Rows[i].Cells[0].Value.ToString()));

                        CmdIoANE.ExecuteNonQuery();
                        ConnIoANE.Close();
                    }
                }
            }

            // Reached only after every row has been processed without an exception; the form then
            // closes.
            FarsiMessegeBox.Show("فایل/فایل ها با موفقیت ذخیره گردید", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
            Close();
        }

        /// <summary>
        /// Returns the date text produced by the server's stored procedure rather than the client
        /// clock.
        /// </summary>
        string ShamsiCurrentDate
        {
            get
            {
                string StrReturn = string.Empty;
                SqlConnection Conn = new SqlConnection();

                Conn.ConnectionString = ConnectionSELDAREL;
                Conn.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_ShamsiCurrentDate";

                // The scalar must be a string; a non-string result fails the cast, and a null one
                // makes the Trim below throw.
                StrReturn = (string)Cmd.ExecuteScalar();

                Conn.Close();

                return StrReturn.Trim();
            }
        }

        /// <summary>
        /// Returns the time text from the server, used with the date above when stamping the
        /// drawing delete.
        /// </summary>
        string GetTimeFromServer
        {
            get
            {
                string StrReturn = string.Empty;
                SqlConnection Conn = new SqlConnection();

                Conn.ConnectionString = ConnectionSELDAREL;
                Conn.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_GetTimeFromServer";

                StrReturn = (string)Cmd.ExecuteScalar();

                Conn.Close();

                return StrReturn.Trim();
            }
        }
    }
}
