/*
 * Lists the files attached to one request in a grid and lets the user open, save or delete the
 * selected file, or read its comment. The constructor builds the connection string, fills the grid
 * through SearchFile and enables deletion only for some step orders. Each handler takes the file
 * ID from column 0 and the extension from column 3 of the first selected row, then calls a stored
 * procedure on a new connection. Viewing writes the returned bytes to a file in the Documents
 * subfolder and opens it with the shell. Saving writes them to a path the user picks, and deleting
 * reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using FMessegeBox;

namespace SELDAREL
{
    public partial class frmViewFile : Form
    {
        public int Request_No = 0;

        public SqlConnection ConMain = new SqlConnection();
        public SqlCommand CmdMain = new SqlCommand();

        /// <summary>
        /// Every handler opens a new connection from this string after the constructor has appended
        /// the decrypted setting.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";
        public string mydocumentsPath = string.Empty;
        private string TempFolder = SELDAREL.Properties.Settings.Default.TempFolder;

        public Guid UserID = Guid.Empty;

        public frmViewFile(int RequestNo, Guid User_ID, int StepOrder)
        {
            InitializeComponent();
            // This must come before SearchFile, which opens a connection with this string.
            ConnectionSELDAREL += MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            Request_No = RequestNo;
            UserID = User_ID;
            SearchFile();
            // Viewed files are written to a SELDAREL folder under the user's Documents folder.
            // SearchFile runs before this but does not use the path.
            mydocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SELDAREL";
            // The designer starts the delete button disabled. Only step order 2 or 10 turns it on,
            // and any other value leaves deletion unavailable.
            if (StepOrder == 2 || StepOrder == 10)
            {
                tsbtnDeleteFile.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the grid in the designer's column order: ID, name, group, extension, size, user,
        /// date, time. The handlers depend on index 0 being the file ID and index 3 the extension.
        /// </summary>
        private void SearchFile()
        {
            // Clearing first stops a reload after a delete from adding the rows a second time.
            dgvFile.Rows.Clear();
            SqlConnection SConnection = new SqlConnection();
            SConnection.ConnectionString = ConnectionSELDAREL;
            SConnection.Open();

            SqlCommand cmd = new SqlCommand();

            cmd.Connection = SConnection;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SP_ListFileByRequest";
            cmd.Parameters.AddWithValue("@RequestNo", Request_No);

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                dgvFile.Rows.Add(
                    dr["File_ID"].ToString().Trim(),
                    dr["FileName"].ToString().Trim(),
                    dr["FileGroup"].ToString().Trim(),
                    dr["FileExtension"].ToString().Trim(),
                    dr["FileSize"].ToString().Trim(),
                        dr["User_Add"].ToString().Trim(),
                      dr["DateAdd"].ToString().Trim(),
                    dr["TimeAdd"].ToString().Trim());
            }
            dr.Close();

            SConnection.Close();
        }

        private void tsbtnViewFile_Click(object sender, EventArgs e)
        {
            // An empty grid only shows a message. Otherwise the first selected row is used.
            if (dgvFile.RowCount == 0)
            {
                FarsiMessegeBox.Show("هيچ فايلی جهت مشاهده شدن انتخاب نشده است",
                   "توجّه", FMessegeBoxButtons.OK,
                   FMessegeBoxIcons.Information, FMessegeBoxDefaultButton.Button1);
            }
            else
            {
                string str_FileID = dgvFile.SelectedRows[0].Cells[0].Value.ToString().Trim();

                // If the folder is missing it is created and the file is written straight away. If
                // it exists, the files already in it are deleted first. Both branches then fetch
                // and open the file in the same way.
                if (System.IO.Directory.Exists(mydocumentsPath) == false)
                {
                    System.IO.Directory.CreateDirectory(mydocumentsPath);
                    // A random number in the name gives each view a new file, so an earlier copy
                    // still open in another program does not clash with the new path.
                    Random Rnd = new Random();
                    int Rnd_Num = Rnd.Next();
                    string FileExt = dgvFile.SelectedRows[0].Cells[3].Value.ToString().Trim();
                    int FileID = int.Parse(str_FileID.Trim());
                    // The extension is appended with no dot added, so it must carry its own dot.
                    // For example, ".pdf" with Rnd_Num 12345 gives "...\SELDAREL\tmp12345.pdf".
                    string path = mydocumentsPath + "\\" + "tmp" + Rnd_Num.ToString().Trim() + FileExt;
                    Byte[] FileData;

                    SqlConnection SConnection = new SqlConnection();
                    SConnection.ConnectionString = ConnectionSELDAREL;
                    SConnection.Open();

                    SqlCommand cmd = new SqlCommand();

                    cmd.Connection = SConnection;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "SP_ShowSelectFileForExe";

                    cmd.Parameters.AddWithValue("@File_ID", FileID);
                    // ExecuteScalar returns the first column of the first row, which is cast to
                    // the file's bytes.
                    FileData = (byte[])cmd.ExecuteScalar();
                    SConnection.Close();
                    using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        fs.Write(FileData, 0, FileData.Length);
                        fs.Flush();
                        fs.Close();
                    }

                    // The shell opens the path with the program associated with its extension.
                    System.Diagnostics.Process.Start(path);
                }
                else
                {
                    // Removes the files left from earlier views before the new one is written.
                    string[] filePaths = Directory.GetFiles(mydocumentsPath);
                    foreach (string filePath in filePaths)
                    {
                        // A file still open elsewhere cannot be deleted. The exception is caught
                        // and a warning is shown for that file, and the loop goes on to the rest.
                        // The new file is still written afterwards under a fresh name.
                        try
                        {
                            System.IO.File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            FarsiMessegeBox.Show("کاربر گرامی فايل قبلي هنوز باز می باشد. لطفا ابتدا فايل/فايل هاي قبلي را بسته و سپس مشاهده فايل را بزنيد",
                            "توجّه", FMessegeBoxButtons.OK,
                            FMessegeBoxIcons.Warning, FMessegeBoxDefaultButton.Button1);
                        }
                    }
                    // The same fetch, write and open steps as the branch that creates the folder.
                    Random Rnd = new Random();
                    int Rnd_Num = Rnd.Next();
                    string FileExt = dgvFile.SelectedRows[0].Cells[3].Value.ToString().Trim();
                    int FileID = int.Parse(str_FileID.Trim());
                    string path = mydocumentsPath + "\\" + "tmp" + Rnd_Num.ToString().Trim() + FileExt;
                    Byte[] FileData;

                    SqlConnection SConnection = new SqlConnection();
                    SConnection.ConnectionString = ConnectionSELDAREL;
                    SConnection.Open();

                    SqlCommand cmd = new SqlCommand();

                    cmd.Connection = SConnection;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "SP_ShowSelectFileForExe";

                    cmd.Parameters.AddWithValue("@File_ID", FileID);
                    FileData = (byte[])cmd.ExecuteScalar();
                    SConnection.Close();
                    using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        fs.Write(FileData, 0, FileData.Length);
                        fs.Flush();
                        fs.Close();
                    }

                    System.Diagnostics.Process.Start(path);
                }

            }
        }

        private void tsbtnDeleteFile_Click(object sender, EventArgs e)
        {
            if (dgvFile.RowCount == 0)
            {
                FarsiMessegeBox.Show("هيچ فايلی جهت حذف شدن انتخاب نشده است",
                   "توجّه", FMessegeBoxButtons.OK,
                   FMessegeBoxIcons.Information, FMessegeBoxDefaultButton.Button1);
            }
            else
            {

                // The second button, No, is the default, so only an explicit Yes deletes the file.
                DialogResult DR = FarsiMessegeBox.Show("آيا براي حذف ردیف مورد نظر مطمئن هستيد؟",
                    "توجّه", FMessegeBoxButtons.YesNo,
                     FMessegeBoxIcons.Question, FMessegeBoxDefaultButton.Button2);

                if (DR == DialogResult.Yes)
                {
                    string NumSelectedFile = dgvFile.SelectedRows[0].Cells[0].Value.ToString().Trim();

                    SqlConnection SConnection = new SqlConnection();
                    SConnection.ConnectionString = ConnectionSELDAREL;
                    SConnection.Open();

                    SqlCommand cmd = new SqlCommand();

                    cmd.Connection = SConnection;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "SP_DeleteSelectedFile";

                    // The ID text came from SP_ListFileByRequest through SearchFile and is parsed
                    // back to an integer.
                    cmd.Parameters.AddWithValue("@File_ID", int.Parse(NumSelectedFile));
                    cmd.Parameters.AddWithValue("@UserID", UserID);

                    cmd.ExecuteNonQuery();
                    SConnection.Close();
                    // Reloads the grid so the deleted file's row goes away.
                    SearchFile();
                }
            }
        }

        private void tsbtnSaveFile_Click(object sender, EventArgs e)
        {
            if (dgvFile.RowCount == 0)
            {
                FarsiMessegeBox.Show("هيچ فايلی جهت ذخيره شدن انتخاب نشده است",
                   "توجّه", FMessegeBoxButtons.OK,
                   FMessegeBoxIcons.Information, FMessegeBoxDefaultButton.Button1);
            }
            else
            {

                tslbExtention.Text = dgvFile.SelectedRows[0].Cells[3].Value.ToString().Trim();
                // Drops the first character of the extension. For example, ".pdf" gives "pdf", and
                // the filter becomes "pdf|*.pdf". An empty extension makes Substring(1) throw.
                string FileGroupExtension = tslbExtention.Text.Substring(1);
                string str_ID = dgvFile.SelectedRows[0].Cells[0].Value.ToString().Trim();
                byte[] FileData = null;
                saveFileDialog1.Filter = FileGroupExtension +
                        "|*" + tslbExtention.Text.ToString().Trim();
                // The file is fetched only if the user confirms a path. Cancelling does nothing
                // further.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection Conn = new SqlConnection();
                    Conn.ConnectionString = ConnectionSELDAREL;
                    Conn.Open();
                    SqlCommand cmdMain = new SqlCommand();

                    cmdMain.Connection = Conn;
                    cmdMain.CommandType = CommandType.StoredProcedure;
                    cmdMain.CommandText = "SP_ShowSelectFileForExe";
                    cmdMain.Parameters.AddWithValue("@File_ID", int.Parse(str_ID.Trim()));
                    FileData = (byte[])cmdMain.ExecuteScalar();
                    Conn.Close();
                    // WriteAllBytes creates the file or overwrites whatever is already at the
                    // chosen path.
                    System.IO.File.WriteAllBytes(saveFileDialog1.FileName, FileData);
                    MessageBox.Show("کاربر گرامي، فايل مورد نظر ذخيره گرديد");
                }
            }
        }

        /// <summary>
        /// Keeps the extension label in step with the row the user clicked. The save handler also
        /// sets it.
        /// </summary>
        private void dgvFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            tslbExtention.Text = dgvFile.SelectedRows[0].Cells[3].Value.ToString().Trim();
        }

        private void tsbtnViewComments_Click(object sender, EventArgs e)
        {
            if (dgvFile.RowCount == 0)
            {
                FarsiMessegeBox.Show("هيچ فايلی جهت مشاهده شدن انتخاب نشده است",
                   "توجّه", FMessegeBoxButtons.OK,
                   FMessegeBoxIcons.Information, FMessegeBoxDefaultButton.Button1);
            }
            else
            {
                // The comment is looked up by the file ID in column 0 of the selected row.
                string NumSelectedFile = dgvFile.SelectedRows[0].Cells[0].Value.ToString().Trim();

                SqlConnection SConnection = new SqlConnection();
                SConnection.ConnectionString = ConnectionSELDAREL;
                SConnection.Open();

                SqlCommand Cmd = new SqlCommand();

                Cmd.Connection = SConnection;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_ShowCommentFile";
                Cmd.Parameters.AddWithValue("@File_ID", int.Parse(NumSelectedFile));

                SqlDataReader dr = Cmd.ExecuteReader();

                // Only the first returned row is read, and its Comments field becomes the message
                // text.
                dr.Read();
                FarsiMessegeBox.Show(dr["Comments"].ToString().Trim(), "توضيحات", FMessegeBoxButtons.OK,
                   FMessegeBoxIcons.Error, FMessegeBoxDefaultButton.Button1);
                dr.Close();
                SConnection.Close();
            }
        }

    }
}
