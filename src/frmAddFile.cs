/*
 * Lets a user attach a file to a request and uploads its bytes to SQL Server. The constructor
 * decrypts the connection string, loads the allowed extensions for the step and fills the
 * file-group list. btnAddFile_Click reads the chosen file to fill the name, extension and size.
 * btnSave_Click validates, asks SP_CheckAddFileForExe whether a file exists, and then runs the
 * designer's cmdInsert with the bytes. Every database call opens and closes its own connection
 * built from ConnectionSELDAREL, and the date and time come from the server through two
 * properties.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using FMessegeBox;

namespace SELDAREL
{
    public partial class frmAddFile : Form
    {
        public SqlConnection ConMain = new SqlConnection();
        public SqlCommand CmdMain = new SqlCommand();
        /// <summary>
        /// Holds only the prefix until the constructor appends the decrypted setting, so the string
        /// is complete only after construction.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";
        public Guid UserID = Guid.Empty;
        public int RequestNo = 0;
        public int StepOrder = 0;

        /// <summary>
        /// Zero means the step has no file groups. Otherwise it holds the group id that is sent
        /// with the check, the delete and the insert.
        /// </summary>
        public int CI_FileGroup = 0;
        /// <summary>
        /// Extention is filled in the constructor and later used as the OpenFileDialog filter.
        /// </summary>
        public string DateAdd = string.Empty, TimeAdd = string.Empty, Extention = string.Empty;

        /// <summary>
        /// Runs two database round trips before the form is shown, so a failed connection or a
        /// missing row throws out of the constructor.
        /// </summary>
        public frmAddFile(int Request_No, int Step_Order, Guid User_ID)
        {
            InitializeComponent();

            // The stored setting is decrypted and appended to the prefix. Every later connection
            // in this form uses the result.
            ConnectionSELDAREL += MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            RequestNo = Request_No;
            StepOrder = Step_Order;
            UserID = User_ID;

            SqlConnection ConMain = new SqlConnection();
            ConMain.ConnectionString = ConnectionSELDAREL;
            ConMain.Open();
            SqlCommand CmdMain = new SqlCommand();
            CmdMain.Connection = ConMain;
            CmdMain.CommandType = System.Data.CommandType.StoredProcedure;
            CmdMain.CommandText = "SP_GetExtentionStepForExe";
            CmdMain.Parameters.AddWithValue("@StepOrder", StepOrder);
            SqlDataReader rd = CmdMain.ExecuteReader();
            // Only the first row is used, and if the procedure returns no row, reading the column
            // throws.
            rd.Read();
            Extention = rd["StepExtentionFile"].ToString().Trim();
            rd.Close();
            ConMain.Close();

            // Must run after StepOrder and ConnectionSELDAREL are set, because it queries by step
            // order.
            InitCIFileGroup();
        }

        /// <summary>
        /// Maps the selected group name back to its id. With DropDownList style, Text always equals
        /// the selected item.
        /// </summary>
        private void cmbFileGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection ConMain = new SqlConnection();
            ConMain.ConnectionString = ConnectionSELDAREL;
            ConMain.Open();
            SqlCommand CmdMain = new SqlCommand();
            CmdMain.Connection = ConMain;
            CmdMain.CommandType = System.Data.CommandType.StoredProcedure;
            CmdMain.CommandText = "SP_GETCI_FileGroupForExe";
            CmdMain.Parameters.AddWithValue("@FileGroup", cmbFileGroup.Text.ToString().Trim());
            SqlDataReader rd = CmdMain.ExecuteReader();
            rd.Read();
            // Overwrites the default that InitCIFileGroup left, which is the id of the last group
            // listed.
            CI_FileGroup = int.Parse(rd["CI_FileGroup"].ToString());
            rd.Close();

            ConMain.Close();
        }

        /// <summary>
        /// The same insert runs in all three branches below. Only the .dwg branch first calls
        /// SP_AutoDeleteDWGFileForExe, and each branch closes the form when it finishes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // When groups exist, InitCIFileGroup leaves a nonzero id but no selection. The empty
            // combo text is what catches a save made before a group is picked.
            if (CI_FileGroup != 0 && cmbFileGroup.Text.Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً گروه فايل را مشخص کنيد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
                return;
            }

            // Both boxes are filled only by btnAddFile_Click, so this check really asks whether a
            // file was chosen.
            if (txtFileName.Text.ToString().Trim() == "" || txtSourceFile.Text.ToString().Trim() == "")
            {
                FarsiMessegeBox.Show("لطفاً هر دو مورد نام فايل و مسير فايل را مشخص کنيد", "توجّه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
                return;
            }

            SqlConnection ConMain = new SqlConnection();
            ConMain.ConnectionString = ConnectionSELDAREL;
            ConMain.Open();

            SqlCommand CmdMain = new SqlCommand();
            CmdMain.Connection = ConMain;
            CmdMain.CommandType = System.Data.CommandType.StoredProcedure;
            CmdMain.CommandText = "SP_CheckAddFileForExe";
            CmdMain.Parameters.AddWithValue("@RequestNo", RequestNo);
            CmdMain.Parameters.AddWithValue("@CI_FileGroup", CI_FileGroup);

            // The cast requires the procedure to return an int scalar. A null or another type
            // throws here.
            int result = (int)CmdMain.ExecuteScalar();
            ConMain.Close();

            if (result == 0)
            {
                SqlConnection ConnectionSql = new SqlConnection();

                ConnectionSql.ConnectionString = ConnectionSELDAREL;
                ConnectionSql.Open();

                // cmdInsert comes from the designer with no connection, so it has to be attached
                // before each execution.
                cmdInsert.Connection = ConnectionSql;

                circularProgress1.Visible = true;
                circularProgress1.Start();
                // The file is read again from disk, so its contents can differ from the size shown
                // when it was picked.
                byte[] FileData = File.ReadAllBytes(txtSourceFile.Text.ToString().Trim());
                // Indexes follow the parameter order in the designer: 0 RequestNo through 13
                // CI_FileGroup.
                cmdInsert.Parameters[0].Value = RequestNo;
                cmdInsert.Parameters[1].Value = txtFileName.Text.ToString().Trim();
                cmdInsert.Parameters[2].Value = lbKindFile.Text.ToString().Trim();
                cmdInsert.Parameters[3].Value = lbFileSize.Text.ToString().Trim();
                cmdInsert.Parameters[4].Value = FileData;
                cmdInsert.Parameters[5].Value = UserID;
                // Each property read opens its own connection and calls the server, so one insert
                // makes two extra round trips.
                cmdInsert.Parameters[6].Value = ShamsiCurrentDate;
                cmdInsert.Parameters[7].Value = GetTimeFromServer;
                cmdInsert.Parameters[8].Value = txtComments.Text.ToString().Trim();
                cmdInsert.Parameters[9].Value = 0;
                cmdInsert.Parameters[10].Value = Guid.Empty;
                // DateDelete and TimeDelete receive the four-letter text NULL, not a database
                // null.
                cmdInsert.Parameters[11].Value = "NULL";
                cmdInsert.Parameters[12].Value = "NULL";
                cmdInsert.Parameters[13].Value = CI_FileGroup;
                cmdInsert.ExecuteNonQuery();
                ConnectionSql.Close();
                circularProgress1.Stop();
                Close();
            }
            else
            {
                // lbKindFile holds the Path.GetExtension result with its dot, in the file's own
                // case, so "plan.dwg" and "PLAN.DWG" both match.
                if (lbKindFile.Text.ToLower() == ".dwg")
                {
                    // For a .dwg file, the delete procedure runs and its connection is closed
                    // before the insert opens a second connection.
                    SqlConnection ConnectionSql = new SqlConnection();
                    ConnectionSql.ConnectionString = ConnectionSELDAREL;
                    ConnectionSql.Open();

                    SqlCommand cmdAutoDeleteDWG = new SqlCommand();

                    cmdAutoDeleteDWG.Connection = ConnectionSql;
                    cmdAutoDeleteDWG.CommandType = System.Data.CommandType.StoredProcedure;
                    cmdAutoDeleteDWG.CommandText = "SP_AutoDeleteDWGFileForExe";
                    cmdAutoDeleteDWG.Parameters.AddWithValue("@RequestNo", RequestNo);
                    cmdAutoDeleteDWG.Parameters.AddWithValue("@CI_FileGroup", CI_FileGroup);
                    cmdAutoDeleteDWG.Parameters.AddWithValue("@UserID", UserID);
                    cmdAutoDeleteDWG.Parameters.AddWithValue("@DateDelete", ShamsiCurrentDate);
                    cmdAutoDeleteDWG.Parameters.AddWithValue("@TimeDelete", GetTimeFromServer);
                    cmdAutoDeleteDWG.ExecuteNonQuery();
                    ConnectionSql.Close();


                    SqlConnection ConnectionSql1 = new SqlConnection();
                    ConnectionSql1.ConnectionString = ConnectionSELDAREL;
                    ConnectionSql1.Open();

                    cmdInsert.Connection = ConnectionSql1;

                    circularProgress1.Visible = true;
                    circularProgress1.Start();
                    byte[] FileData = File.ReadAllBytes(txtSourceFile.Text.ToString().Trim());
                    cmdInsert.Parameters[0].Value = RequestNo;
                    cmdInsert.Parameters[1].Value = txtFileName.Text.ToString().Trim();
                    cmdInsert.Parameters[2].Value = lbKindFile.Text.ToString().Trim();
                    cmdInsert.Parameters[3].Value = lbFileSize.Text.ToString().Trim();
                    cmdInsert.Parameters[4].Value = FileData;
                    cmdInsert.Parameters[5].Value = UserID;
                    cmdInsert.Parameters[6].Value = ShamsiCurrentDate;
                    cmdInsert.Parameters[7].Value = GetTimeFromServer;
                    cmdInsert.Parameters[8].Value = txtComments.Text.ToString().Trim();
                    cmdInsert.Parameters[9].Value = 0;
                    cmdInsert.Parameters[10].Value = Guid.Empty;
                    cmdInsert.Parameters[11].Value = "NULL";
                    cmdInsert.Parameters[12].Value = "NULL";
                    cmdInsert.Parameters[13].Value = CI_FileGroup;
                    cmdInsert.ExecuteNonQuery();
                    ConnectionSql1.Close();
                    circularProgress1.Stop();
                    Close();
                }
                else
                {
                    // A nonzero check result with any extension other than .dwg still goes on to
                    // insert, the same as the zero case.
                    SqlConnection ConnectionSql = new SqlConnection();
                    ConnectionSql.ConnectionString = ConnectionSELDAREL;
                    ConnectionSql.Open();
                    cmdInsert.Connection = ConnectionSql;

                    circularProgress1.Visible = true;
                    circularProgress1.Start();
                    byte[] FileData = File.ReadAllBytes(txtSourceFile.Text.ToString().Trim());
                    cmdInsert.Parameters[0].Value = RequestNo;
                    cmdInsert.Parameters[1].Value = txtFileName.Text.ToString().Trim();
                    cmdInsert.Parameters[2].Value = lbKindFile.Text.ToString().Trim();
                    cmdInsert.Parameters[3].Value = lbFileSize.Text.ToString().Trim();
                    cmdInsert.Parameters[4].Value = FileData;
                    cmdInsert.Parameters[5].Value = UserID;
                    cmdInsert.Parameters[6].Value = ShamsiCurrentDate;
                    cmdInsert.Parameters[7].Value = GetTimeFromServer;
                    cmdInsert.Parameters[8].Value = txtComments.Text.ToString().Trim();
                    cmdInsert.Parameters[9].Value = 0;
                    cmdInsert.Parameters[10].Value = Guid.Empty;
                    cmdInsert.Parameters[11].Value = "NULL";
                    cmdInsert.Parameters[12].Value = "NULL";
                    cmdInsert.Parameters[13].Value = CI_FileGroup;
                    cmdInsert.ExecuteNonQuery();
                    ConnectionSql.Close();
                    circularProgress1.Stop();
                    Close();
                }
            }
        }

        /// <summary>
        /// Picks a file and displays its path, name, extension and byte count. Nothing is written
        /// to the database here.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            // The filter comes straight from the database, so it must follow the
            // "Description|*.ext" format or ShowDialog throws.
            openFileDialog1.Filter = Extention;
            openFileDialog1.Title = "انتخاب فایل";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSourceFile.Text = openFileDialog1.FileName.ToString().Trim();
                // SafeFileName is the name without its folder, for example report.pdf.
                txtFileName.Text = openFileDialog1.SafeFileName.ToString().Trim();
                string Ext = Path.GetExtension(txtSourceFile.Text.ToString().Trim());
                lbKindFile.Text = Ext.Trim();
                byte[] file;
                // The loop steps the bar by 1000 per pass. A 2500-byte file gives myBuffer values
                // of 1, 1001 and 2001, so there are three increments, and the bar stops at its
                // maximum of 2500. An empty file gives no passes.
                int myBuffer = 1;
                file = File.ReadAllBytes(txtSourceFile.Text.ToString().Trim());
                lbFileSize.Text = file.Length.ToString().Trim();
                int iRecordCount = file.Length;

                progressBar1.Visible = true;
                progressBar1.Maximum = iRecordCount;

                while (myBuffer <= iRecordCount)
                {
                    progressBar1.Increment(1000);
                    progressBar1.Refresh();
                    myBuffer += 1000;
                }
                progressBar1.Visible = false;
                return;
            }
            // Reached only when the dialog is cancelled. The path and size are reset, but the name
            // and extension of an earlier pick stay.
            progressBar1.Visible = false;
            txtSourceFile.Clear();
            lbFileSize.Text = "0";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Decides whether the step uses file groups. If it does, the combo box is filled from a
        /// second procedure.
        /// </summary>
        private void InitCIFileGroup()
        {
            SqlConnection ConMain = new SqlConnection();
            ConMain.ConnectionString = ConnectionSELDAREL;
            ConMain.Open();
            SqlCommand CmdMain = new SqlCommand();
            CmdMain.Connection = ConMain;
            CmdMain.CommandType = System.Data.CommandType.StoredProcedure;
            CmdMain.CommandText = "SP_CheckInitCIFileGroupForExe";
            CmdMain.Parameters.AddWithValue("@StepOrder", StepOrder);
            SqlDataReader rd2 = CmdMain.ExecuteReader();
            rd2.Read();

            // Only the first row's CI_FileGroup is tested, and zero there disables group
            // selection.
            int result = int.Parse(rd2["CI_FileGroup"].ToString());

            rd2.Close();
            ConMain.Close();

            if (result == 0)
            {
                cmbFileGroup.Enabled = false;
                CI_FileGroup = 0;
            }
            else
            {
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = ConnectionSELDAREL;
                cn.Open();
                SqlCommand cm = new SqlCommand();
                cm.Connection = cn;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "SP_InitCIFileGroupForExe";
                cm.Parameters.AddWithValue("@StepOrder", StepOrder);
                SqlDataReader rd = cm.ExecuteReader();
                // Each row adds a name, and CI_FileGroup ends up holding the last row's id until
                // the user selects a group.
                while (rd.Read())
                {
                    cmbFileGroup.Items.Add(rd["FileGroup"].ToString().Trim());
                    CI_FileGroup = int.Parse(rd["CI_FileGroup"].ToString());
                }
                rd.Close();
                cn.Close();
            }

        }
        /// <summary>
        /// Returns the server's date string, trimmed. ExecuteScalar is cast to string, so a DBNull
        /// result throws.
        /// </summary>
        private string ShamsiCurrentDate
        {
            get
            {
                string date = string.Empty;
                //-------Get Date From Server-------------------------------------------------
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSELDAREL;
                con.Open();
                SqlCommand cmdDateSer = new SqlCommand();
                cmdDateSer.Connection = con;
                cmdDateSer.CommandType = System.Data.CommandType.StoredProcedure;
                cmdDateSer.CommandText = "SP_ShamsiCurrentDate";
                date = (string)cmdDateSer.ExecuteScalar();
                con.Close();

                return date.Trim();
            }
        }
        /// <summary>
        /// Works like ShamsiCurrentDate but calls SP_GetTimeFromServer, so date and time come from
        /// separate calls made one after the other.
        /// </summary>
        private string GetTimeFromServer
        {
            get
            {
                string time = string.Empty;
                //-------Get Time From Server-------------------------------------------------
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSELDAREL;
                con.Open();
                SqlCommand cmdDateSer = new SqlCommand();
                cmdDateSer.Connection = con;
                cmdDateSer.CommandType = System.Data.CommandType.StoredProcedure;
                cmdDateSer.CommandText = "SP_GetTimeFromServer";
                time = (string)cmdDateSer.ExecuteScalar();
                con.Close();


                return time.Trim();
            }
        }

    }
}
