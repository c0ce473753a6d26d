/*
 * Lets a user forward one numbered request to a chosen workflow step, with a comment. The
 * constructor fills the step and note combo boxes from stored procedures and then reads the
 * request's current step order and workflow GUID into fields. Choosing an item in a combo box maps
 * its text back to a GUID. Pressing Send reads the step order again, and a switch decides whether
 * to call SP_SendRequest; some branches depend on the selected step GUID, some on archive-file and
 * paraph checks. Every database call opens its own connection, built by putting "Data Source=" in
 * front of a decrypted application setting.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using MasoudCryptorEngine;
using FMessegeBox;

namespace SELDAREL
{
    public partial class frmSendRequestNew : System.Windows.Forms.Form
    {
        public int Request_No = 0;
        #region Variabels
        /// <summary>
        /// Stays 0 until InsertRecordAndUpdateRequest fills it from GetSLID just before sending.
        /// </summary>
        public int SLID = 0;
        /// <summary>
        /// Set by Step_Order in the constructor and again on each send. It selects the switch
        /// branch in SendRequestToNextStep, and the value 14 hides the Send button.
        /// </summary>
        public int StepOrder = 0;
        /// <summary>
        /// The step order of the step chosen in cmbStepID, read through Next_StepOrder just before
        /// SP_SendRequest.
        /// </summary>
        public int NextStepOrder = 0;
        public int City_ID = 0;
        public Guid UserID = Guid.Empty;
        /// <summary>
        /// The GUID of the note picked in cmbUserNote, read from SP_GetIDNoteForExe.
        /// </summary>
        public Guid IDNote = Guid.Empty;
        /// <summary>
        /// Read once in the constructor by GetWorkFlowID and passed unchanged to SP_SendRequest.
        /// </summary>
        public Guid WorkFlowID = Guid.Empty;
        /// <summary>
        /// Guid.Empty until a step is picked in cmbStepID. The switch compares it with fixed GUIDs,
        /// so when no step is chosen none of the GUID-gated branches match.
        /// </summary>
        public Guid StepID = Guid.Empty;
        /// <summary>
        /// Each method reassigns this before it opens a connection, so the initial value is never
        /// used to connect.
        /// </summary>
        public string ConnectionString = "Data Source=";
        public string UserName = string.Empty;


        public SqlConnection ConNote = new SqlConnection();
        public SqlCommand CmdNote = new SqlCommand();
        public bool HasArchiveDWG = false;
        public bool HasArchivePDF = false;
        public bool HasArchivePDFLicence = false;
        public bool CheckParaph = false;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because the two Init methods add items to combo boxes
        /// it creates. Request_No and UserID are assigned before those calls because they are sent
        /// as procedure parameters. Any failed query here throws out of the constructor, so the
        /// form is never shown.
        /// </summary>
        public frmSendRequestNew(int RequestNo, Guid User_ID, int District, int CityID)
        {
            InitializeComponent();
            Request_No = RequestNo;
            UserID = User_ID;
            City_ID = CityID;
            InitStepForSend();
            InitListUserNote();
            Step_Order();
            GetWorkFlowID();
            // At step order 14 the Send button is hidden. The form still opens with its lists
            // filled.
            if (StepOrder == 14)
            {
                btnSend.Visible = false;
            }
        }

        /// <summary>
        /// Maps the trimmed title of the selected step to its GUID, using only the first row
        /// returned. If the procedure returns no row, reading the column throws. Guid.Parse ignores
        /// case, so ToUpper does not change the parsed value.
        /// </summary>
        private void cmbStepID_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetStepIDForExe";
            Cmd.Parameters.AddWithValue("@Step_Title", cmbStepID.Text.Trim());
            SqlDataReader SqlReader = Cmd.ExecuteReader();
            SqlReader.Read();
            StepID = Guid.Parse(SqlReader["StepID"].ToString().ToUpper());
            SqlReader.Close();
            Con.Close();
        }

        /// <summary>
        /// Stores the note's GUID and replaces the whole contents of txtSendComment with the stored
        /// note text. Picking a note therefore discards anything the user has already typed.
        /// </summary>
        private void cmbUserNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection ConNote = new SqlConnection();
            ConNote.ConnectionString = ConnectionString;
            ConNote.Open();

            SqlCommand CmdNote = new SqlCommand();
            CmdNote.Connection = ConNote;
            CmdNote.CommandType = CommandType.StoredProcedure;
            CmdNote.CommandText = "SP_GetIDNoteForExe";
            CmdNote.Parameters.AddWithValue("@SubjectNoteUser", cmbUserNote.Text.Trim());
            SqlDataReader SqlReader = CmdNote.ExecuteReader();
            SqlReader.Read();
            IDNote = Guid.Parse(SqlReader["IDNote"].ToString().ToUpper());
            txtSendComment.Text = SqlReader["NoteUser"].ToString().Trim();
            SqlReader.Close();
            ConNote.Close();
        }

        /// <summary>
        /// The button only delegates; all checks and the database write happen in
        /// SendRequestToNextStep.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            SendRequestToNextStep();
        }

        /// <summary>
        /// Step_Order runs again so that the switch uses the request's step order as it is in the
        /// database at click time, not the value read when the form opened. If no step is selected,
        /// a message appears and the method returns before any archive check runs.
        /// </summary>
        private void SendRequestToNextStep()
        {
            Step_Order();
            if (cmbStepID.Text.ToString().Trim().Length == 0)
            {
                FarsiMessegeBox.Show("کاربر گرامی جهت ارسال مرحله را انتخاب نمایید", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Info);
                return;
            }



            // Order 1 needs both DWG and PDF archives. Order 2 sends for three fixed step GUIDs,
            // one of which also needs a PDF licence and a paraph. Orders 4, 7, 9, 12 and 13 each
            // send only when the selected step equals one fixed GUID; otherwise nothing happens
            // and the form stays open. Any other order, including 14, shows an error message.
            switch (StepOrder)
            {
                case 1:
                    // Each property runs its own stored procedure on a new connection. Because ||
                    // short-circuits, the PDF check is skipped when the DWG check already returns
                    // false.
                    if (!ArchiveDWG || !ArchivePDF)
                    {
                        FarsiMessegeBox.Show("کاربر گرامی در این مرحله حتما باید فایل DWG,PDF اضافه گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Info);
                        return;
                    }
                    InsertRecordAndUpdateRequest();
                    break;
                case 2:
                    // The PDF licence is checked before the paraph, and the first missing item
                    // shows its message and returns. For example, if both are missing, only the
                    // licence message appears.
                    if (StepID == Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
                    {
                        if (!ArchivePDFLicence)
                        {
                            FarsiMessegeBox.Show("کاربر گرامی در این مرحله حتما باید فایل PDF اضافه گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Info);
                            return;
                        }

                        if (!HasCheckParaph)
                        {
                            FarsiMessegeBox.Show("کاربر گرامی  لطفا نسبت به تکمیل پاراف اقدام نمایید", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Info);
                            return;
                        }

                        InsertRecordAndUpdateRequest();
                        break;
                    }

                    else if (StepID == Guid.Parse("F9859C0D-3760-4086-9C46-81684D7F225C") || StepID == Guid.Parse("DEF6D443-383F-4E1F-AEFA-287E98FFA6BD"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    // Order 2 with any other selected step ends here, with no send and no message.
                    break;
                case 12:
                    if (StepID == Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    break;
                case 13:
                    if (StepID == Guid.Parse("FB46C78B-7F27-4DC4-AF13-2A7BF5400BB0"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    break;
                case 7:
                    if (StepID == Guid.Parse("7219C599-4806-4DBB-B116-65555DD3D0BA"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    break;
                case 4:
                    if (StepID == Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    break;
                // Order 9 compares against the same GUID as order 4.
                case 9:
                    if (StepID == Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
                    {
                        InsertRecordAndUpdateRequest();
                        break;
                    }
                    break;


                // Also reached for step order 14, although the constructor hides the Send button
                // at that order.
                default:
                    FarsiMessegeBox.Show("خطایی در سامانه رخ داده است. لطفا به پشتیبان سامانه اطلاع دهید", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation);
                    break;

            }
        }

        /// <summary>
        /// Reads SLID and NextStepOrder first, each through its own query, and then passes them
        /// with the form's other state to SP_SendRequest. The form closes only after
        /// ExecuteNonQuery returns. If any query throws, the form stays open and nothing further
        /// runs.
        /// </summary>
        private void InsertRecordAndUpdateRequest()
        {
            // GetSLID sends StepID, so it depends on cmbStepID_SelectedIndexChanged having already
            // set that field.
            SLID = GetSLID;
            NextStepOrder = Next_StepOrder;
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_SendRequest";
            Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
            Cmd.Parameters.AddWithValue("@UserID", UserID);
            // The comment is sent as typed, without trimming, unlike the combo box texts used in
            // lookups.
            Cmd.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString());
            Cmd.Parameters.AddWithValue("@WorkFlowID", WorkFlowID);
            Cmd.Parameters.AddWithValue("@StepOrder", StepOrder);
            Cmd.Parameters.AddWithValue("@NextStepOrder", NextStepOrder);
            Cmd.Parameters.AddWithValue("@StepID", StepID);
            Cmd.Parameters.AddWithValue("@SL_ID", SLID);
            Cmd.ExecuteNonQuery();
            Con.Close();
            this.Close();
        }

        /// <summary>
        /// Adds one title per row to cmbStepID. Only titles are kept, and the selection handler
        /// later looks up the GUID by title.
        /// </summary>
        private void InitStepForSend()
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetStepForSend";
            Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
            SqlDataReader SqlReader = Cmd.ExecuteReader();

            while (SqlReader.Read())
            {
                cmbStepID.Items.Add(SqlReader["Step_Title"].ToString());
            }
            SqlReader.Close();
            Con.Close();
        }

        /// <summary>
        /// Adds the current user's note subjects to cmbUserNote. The selection handler later looks
        /// up the note GUID and text by subject.
        /// </summary>
        private void InitListUserNote()
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_ListUserNote";
            Cmd.Parameters.AddWithValue("@UserID", UserID);
            SqlDataReader SqlReader = Cmd.ExecuteReader();

            while (SqlReader.Read())
            {
                cmbUserNote.Items.Add(SqlReader["SubjectNoteUser"].ToString());
            }
            SqlReader.Close();
            Con.Close();
        }

        #region Properties

        /// <summary>
        /// Gives the StepOrder of the first row returned for the selected title. int.Parse throws
        /// if there is no row or the value is not numeric.
        /// </summary>
        int Next_StepOrder
        {
            get
            {
                int _Next_StepOrder = 0;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_GetStepOrderForSendForExe";
                Cmd.Parameters.AddWithValue("@Step_Title", cmbStepID.Text.ToString());
                SqlDataReader SqlReader = Cmd.ExecuteReader();
                SqlReader.Read();

                _Next_StepOrder = int.Parse(SqlReader["StepOrder"].ToString());
                SqlReader.Close();
                Con.Close();
                return _Next_StepOrder;
            }
        }

        /// <summary>
        /// Gives the SL_ID of the first row for this request and the selected step GUID. No row, or
        /// a non-numeric value, throws.
        /// </summary>
        int GetSLID
        {
            get
            {
                int _SLID = 0;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_GetSLIDForSend";
                Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
                Cmd.Parameters.AddWithValue("@SelectStepID", StepID);
                SqlDataReader SqlReader = Cmd.ExecuteReader();
                SqlReader.Read();
                _SLID = int.Parse(SqlReader["SL_ID"].ToString());
                SqlReader.Close();
                Con.Close();
                return _SLID;
            }
        }


        /// <summary>
        /// The scalar is unboxed straight to int, so the procedure must return an int; a null
        /// result throws. Any value other than 0 counts as present: a result of 3 gives true, and 0
        /// gives false.
        /// </summary>
        bool ArchiveDWG
        {
            get
            {
                bool _HasArchiveDWG = false;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_HasArchiveDWG";
                Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
                if ((int)Cmd.ExecuteScalar() == 0)
                    _HasArchiveDWG = false;
                else
                    _HasArchiveDWG = true;

                Con.Close();
                return _HasArchiveDWG;
            }
        }

        /// <summary>
        /// Works the same way as ArchiveDWG, using SP_HasArchivePDF, and is only used for step
        /// order 1.
        /// </summary>
        bool ArchivePDF
        {
            get
            {
                bool _HasArchivePDF = false;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_HasArchivePDF";
                Cmd.Parameters.AddWithValue("@RequestNo", Request_No);

                if ((int)Cmd.ExecuteScalar() == 0)
                    _HasArchivePDF = false;
                else
                    _HasArchivePDF = true;

                Con.Close();
                return _HasArchivePDF;
            }
        }


        /// <summary>
        /// Works the same way as ArchiveDWG, using SP_HasArchivePDFLicence. It is only checked for
        /// one step GUID under order 2.
        /// </summary>
        bool ArchivePDFLicence
        {
            get
            {
                bool _HasArchivePDFLicence = false;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_HasArchivePDFLicence";

                Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
                if ((int)Cmd.ExecuteScalar() == 0)
                    _HasArchivePDFLicence = false;
                else
                    _HasArchivePDFLicence = true;

                Con.Close();
                return _HasArchivePDFLicence;
            }
        }

        /// <summary>
        /// Runs only after the PDF licence check has passed. Any non-zero int result counts as a
        /// completed paraph.
        /// </summary>
        bool HasCheckParaph
        {
            get
            {
                bool _CheckParaph = false;
                ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
                SqlConnection Con = new SqlConnection();
                Con.ConnectionString = ConnectionString;
                Con.Open();

                SqlCommand Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_CheckParaph";
                Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
                if ((int)Cmd.ExecuteScalar() == 0)
                    _CheckParaph = false;
                else
                    _CheckParaph = true;

                Con.Close();
                return _CheckParaph;
            }
        }

        #endregion


        /// <summary>
        /// Reads the first row's StepOrder for the request into the StepOrder field. It is called
        /// from the constructor and again before every send.
        /// </summary>
        private void Step_Order()
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetStepOrder";
            Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
            SqlDataReader SqlReader = Cmd.ExecuteReader();
            SqlReader.Read();
            StepOrder = int.Parse(SqlReader["StepOrder"].ToString());
            SqlReader.Close();
            Con.Close();
        }

        /// <summary>
        /// Reads the first row's WorkFlowID and parses it. A missing row, or text that is not a
        /// GUID, throws and stops the constructor.
        /// </summary>
        private void GetWorkFlowID()
        {
            ConnectionString = "Data Source=" + MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            SqlConnection Con = new SqlConnection();
            Con.ConnectionString = ConnectionString;
            Con.Open();

            SqlCommand Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetWorkFlowID";
            Cmd.Parameters.AddWithValue("@RequestNo", Request_No);
            SqlDataReader SqlReader = Cmd.ExecuteReader();
            SqlReader.Read();
            WorkFlowID = Guid.Parse(SqlReader["WorkFlowID"].ToString());
            SqlReader.Close();
            Con.Close();
        }

    }
}
