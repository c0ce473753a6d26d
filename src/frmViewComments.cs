/*
 * Shows every comment recorded for one request in a read-only rich text box. The constructor
 * builds the connection string, runs SP_ListCommentsForSelectedRequest for the request number and
 * appends one block per returned row, so the text is complete before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SELDAREL
{
    public partial class frmViewComments : Form
    {
        /// <summary>
        /// Copied from the constructor argument.
        /// </summary>
        public int Request_No = 0;

        public SqlConnection ConMain = new SqlConnection();
        public SqlCommand CmdMain = new SqlCommand();

        /// <summary>
        /// The constructor appends the decrypted connection setting to this prefix before any query
        /// runs.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";
        public frmViewComments(int RequestNo)
        {
            InitializeComponent();

            Request_No = RequestNo;

            ConnectionSELDAREL += MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);

            // Clears the designer's initial content so the box holds only the comment blocks
            // appended below.
            richTextBoxNote.Clear();

            using (SqlConnection SConnection = new SqlConnection())
            {
                SConnection.ConnectionString = ConnectionSELDAREL;
                SConnection.Open();

                SqlCommand cmd = new SqlCommand();

                cmd.Connection = SConnection;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SP_ListCommentsForSelectedRequest";

                cmd.Parameters.AddWithValue("@RequestNo", RequestNo);

                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Each row becomes "[name]-[date]-[time]:", then the trimmed comment and a
                    // blank line. If no rows come back, the box stays empty.
                    richTextBoxNote.Text +=
                        "[" + dr["FLName"].ToString().Trim() + "]-[" +
                        dr["CommentDate"].ToString().Trim() + "]-[" +
                        dr["CommentTime"].ToString().Trim() + "]:\r\n" +
                        dr["Comments"].ToString().Trim() + "\r\n\r\n";
                }
                dr.Close();


                SConnection.Close();
            }

        }

    }
}
