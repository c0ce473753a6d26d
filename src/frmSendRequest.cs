/*
 * Drives a dialog that moves one request to its next workflow step, recording a comment, a
 * circulation row and the request's new step and location. The constructor opens a single
 * connection and loads the request's workflow and current step order. It also caches whether DWG,
 * PDF and licence PDF files exist, and fills the step list with the titles allowed after the
 * current step. Picking a step runs cmbStepID_SelectedIndexChanged, which resolves the step ID,
 * overwrites Step_Order with the target order (mirrored in the hidden lbStepOrder) and fills the
 * location list; picking a location then stores its SL_ID. The send button runs SendRequestNew,
 * which chooses one validation block from the pair of target and current step orders and writes
 * only when that block's checks pass, while saved notes from Tbl_Note can replace the comment text
 * when the user enables them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using FMessegeBox;
using Farsi;

namespace SELDAREL
{
    public partial class frmSendRequest : Form
    {
        /// <summary>
        /// ConMain and CmdMain form one connection and one command shared by every handler. Each
        /// reader must therefore be closed, and the parameter list cleared, before the next command
        /// runs. District is the district number used to pick City 1 destination names.
        /// </summary>
        public System.Data.SqlClient.SqlConnection ConMain = new System.Data.SqlClient.SqlConnection();
        public System.Data.SqlClient.SqlCommand CmdMain = new System.Data.SqlClient.SqlCommand();
        public int IsAdmin = 0;
        /// <summary>
        /// Request number passed to the constructor; it is concatenated as a number into most query
        /// texts below.
        /// </summary>
        public int Request_No = 0;
        /// <summary>
        /// Holds only the prefix until the constructor appends the decrypted setting, so it is
        /// complete only after construction.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";
        /// <summary>
        /// Starts as the request's current step order read in the constructor, then holds the
        /// target order once a step is picked; SendRequestNew branches on it together with
        /// CurrentStep_Order.
        /// </summary>
        public int Step_Order = 0;
        /// <summary>
        /// Keeps the step order the request had when the form opened; no code here changes it after
        /// the constructor, so it stays the reference for which transitions a send block accepts.
        /// </summary>
        public int CurrentStep_Order = 0;
        /// <summary>
        /// 1 when the request has at least one non-deleted .dwg row in Tbl_DataFile, else 0; it is
        /// computed once, so files added while the dialog is open are not seen.
        /// </summary>
        public int HasArchiveDWG = 0;
        /// <summary>
        /// Same rule as HasArchiveDWG for .pdf files; the sends from step 1 and from step 1 to step
        /// 2 need both flags set.
        /// </summary>
        public int HasArchivePDF = 0;
        /// <summary>
        /// 1 when VW_HasArchivePDFLicence has any row for the request; only the send from step 2 to
        /// target 12 checks it.
        /// </summary>
        public int HasArchivePDFLicence = 0;
        /// <summary>
        /// Identifies the sender; it goes into the comment and circulation rows and filters the
        /// saved notes read from Tbl_Note.
        /// </summary>
        public Guid UserID = Guid.Empty;
        /// <summary>
        /// Guid.Empty until a step title is resolved through Tbl_CIStep; it is compared with fixed
        /// IDs to choose the target order and written into Tbl_CirculationWorkFlow and
        /// Tbl_RequestInfo.
        /// </summary>
        public Guid Step_ID = Guid.Empty;
        /// <summary>
        /// Workflow of the request, read from Tbl_RequestInfo and copied unchanged into each
        /// circulation row.
        /// </summary>
        public Guid Workflow_ID = Guid.Empty;
        public int District = 0;
        /// <summary>
        /// Service location ID resolved from the chosen location title; it stays 0 until a location
        /// is picked, and several send blocks write it into Tbl_RequestInfo.
        /// </summary>
        public int SL_ID=0;
        /// <summary>
        /// Selects which branch of cmbStepID_SelectedIndexChanged fills the destinations; for any
        /// value other than 1 or 2 that handler leaves Step_ID, Step_Order and the location list
        /// unchanged.
        /// </summary>
        public int City_ID = 0;
        /// <summary>
        /// Order matters here: InitializeComponent must run before any combo is filled, the
        /// connection must be open before InitUserNote queries, and UserID must be assigned before
        /// InitUserNote because the notes are filtered by it.
        /// </summary>
        public frmSendRequest(int RequestNo,Guid User_ID,int District,int CityID)
        {
            InitializeComponent();
            // The connection string is the fixed prefix followed by the decrypted application
            // setting.
            ConnectionSELDAREL += MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true);
            ConMain.ConnectionString = ConnectionSELDAREL;
            // The connection is opened once and used by every later handler through CmdMain for
            // the life of the form.
            ConMain.Open();
            CmdMain.Connection = ConMain;
            this.Request_No = RequestNo;
            this.City_ID = CityID;
            this.UserID = User_ID;
            this.District = District;
            // Loads the saved note subjects now; because UserID was assigned just above, the query
            // uses this user rather than Guid.Empty.
            this.InitUserNote();
            // The request row supplies the workflow and the step order; Read is not checked, so a
            // missing request makes the column access below throw and the form is not built.
            CmdMain.CommandText = "Select * From Tbl_RequestInfo Where RequestNo=" + this.Request_No;
            SqlDataReader rd = CmdMain.ExecuteReader();
            rd.Read();
            this.Workflow_ID =Guid.Parse(rd["WorkFlowID"].ToString().Trim());
            // Step_Order and CurrentStep_Order start from the same column; only Step_Order is
            // later replaced by the picked target.
            this.Step_Order = int.Parse(rd["StepOrder"].ToString().Trim());
            this.CurrentStep_Order = int.Parse(rd["StepOrder"].ToString().Trim());
            rd.Close();

            // COUNT returns an int, so the cast of ExecuteScalar holds, and any count above zero
            // becomes 1; two deleted .dwg rows and no live one give 0.
            CmdMain.CommandText = "Select Count(RequestNo) From Tbl_DataFile Where RequestNo="+this.Request_No+" And FileExtension='.dwg' And IsDeleted=0";
            if ((int)CmdMain.ExecuteScalar() == 0)
                this.HasArchiveDWG = 0;
            else
                this.HasArchiveDWG = 1;
            // Same count rule for .pdf files; IsDeleted=0 excludes removed files here as well.
            CmdMain.CommandText = "Select Count(RequestNo) From Tbl_DataFile Where RequestNo=" + this.Request_No + " And FileExtension='.pdf' And IsDeleted=0";
            if ((int)CmdMain.ExecuteScalar() == 0)
                this.HasArchivePDF = 0;
            else
                this.HasArchivePDF = 1;
            // The licence check counts rows in a view rather than in Tbl_DataFile, and any
            // matching row sets the flag.
            CmdMain.CommandText = "Select Count(RequestNo) From VW_HasArchivePDFLicence Where RequestNo=" + this.Request_No;
            if ((int)CmdMain.ExecuteScalar() == 0)
                this.HasArchivePDFLicence = 0;
            else
                this.HasArchivePDFLicence = 1;




            // Fills the step list with titles whose StepOrder is reachable from the current one; a
            // request at step 2, for example, is offered the titles of steps 4, 5, 8, 9 and 12.
            // Distinct keeps one entry per title even if the view repeats it.
            switch (this.Step_Order)
            {
                #region Step_Order(1)
                case 1:
                    cmbStepID.Items.Clear();
                    // Steps 1 and 11 both lead to steps 2 and 3.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder IN(2,3)";
                    SqlDataReader RdStepOrder1 = CmdMain.ExecuteReader();
                    while (RdStepOrder1.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder1["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder1.Close();
                    break;
                #endregion
                #region Step_Order(2)
                case 2:
                    cmbStepID.Items.Clear();
                    // From step 2 the choices are steps 4, 5, 8, 9 and 12; SendRequestNew has a
                    // block for target 12 that only accepts current step 2.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder IN(4,5,8,9,12)";
                    SqlDataReader RdStepOrder2 = CmdMain.ExecuteReader();
                    while (RdStepOrder2.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder2["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder2.Close();
                    break;
                #endregion
                #region Step_Order(3)
                case 3:
                    cmbStepID.Items.Clear();
                    // Steps 3, 4, 8 and 9 each offer only step 2, which SendRequestNew accepts
                    // from current steps 1, 4, 8 and 9.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=2";
                    SqlDataReader RdStepOrder3 = CmdMain.ExecuteReader();
                    while (RdStepOrder3.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder3["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder3.Close();
                    break;
                #endregion
                #region Step_Order(4)
                case 4:
                    cmbStepID.Items.Clear();
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=2";
                    SqlDataReader RdStepOrder4 = CmdMain.ExecuteReader();
                    while (RdStepOrder4.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder4["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder4.Close();
                    break;
                #endregion
                #region Step_Order(5)
                case 5:
                    cmbStepID.Items.Clear();
                    // Step 5 offers only step 6.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=6";
                    SqlDataReader RdStepOrder5 = CmdMain.ExecuteReader();
                    while (RdStepOrder5.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder5["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder5.Close();
                    break;
                #endregion
                #region Step_Order(6)

                case 6:
                    // Step 6 asks a yes/no question before filling the list; No, which is also the
                    // default button, offers step 10 and Yes offers step 12. The answer only
                    // decides the list and is not stored.
                    if (FarsiMessegeBox.Show("آيا نقشه معماري از سوي سازمان نظام مهندسي مورد تاييد مي باشد؟", "توجّه", FMessegeBoxButtons.YesNo, FMessegeBoxIcons.Question, FMessegeBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        cmbStepID.Items.Clear();
                        CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=10";
                        SqlDataReader RdStepOrder61 = CmdMain.ExecuteReader();
                        while (RdStepOrder61.Read())
                        {
                            cmbStepID.Items.Add(RdStepOrder61["Step_Title"].ToString().Trim());
                        }
                        RdStepOrder61.Close();
                    }
                    else
                    {
                        cmbStepID.Items.Clear();
                        CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=12";
                        SqlDataReader RdStepOrder62 = CmdMain.ExecuteReader();
                        while (RdStepOrder62.Read())
                        {
                            cmbStepID.Items.Add(RdStepOrder62["Step_Title"].ToString().Trim());
                        }
                        RdStepOrder62.Close();
                    }
                    break;
                #endregion
                #region Step_Order(7)

                case 7:
                    cmbStepID.Items.Clear();
                    // Step 7 offers only step 14.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=14";
                    SqlDataReader RdStepOrder7 = CmdMain.ExecuteReader();
                    while (RdStepOrder7.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder7["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder7.Close();
                    break;
                #endregion
                #region Step_Order(8)

                case 8:
                    cmbStepID.Items.Clear();
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=2";
                    SqlDataReader RdStepOrder8 = CmdMain.ExecuteReader();
                    while (RdStepOrder8.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder8["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder8.Close();
                    break;
                #endregion
                #region Step_Order(9)

                case 9:
                    cmbStepID.Items.Clear();
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=2";
                    SqlDataReader RdStepOrder9 = CmdMain.ExecuteReader();
                    while (RdStepOrder9.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder9["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder9.Close();
                    break;
                #endregion
                #region Step_Order(10)

                case 10:
                    cmbStepID.Items.Clear();
                    // Step 10 offers only step 11.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=11";
                    SqlDataReader RdStepOrder10 = CmdMain.ExecuteReader();
                    while (RdStepOrder10.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder10["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder10.Close();
                    break;
                #endregion
                #region Step_Order(11)

                case 11:
                    cmbStepID.Items.Clear();
                    // Step 11 offers the same choices as step 1.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder IN(2,3)";
                    SqlDataReader RdStepOrder11 = CmdMain.ExecuteReader();
                    while (RdStepOrder11.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder11["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder11.Close();
                    break;
                #endregion
                #region Step_Order(12)

                case 12:
                    cmbStepID.Items.Clear();
                    // Step 12 offers only step 13.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=13";
                    SqlDataReader RdStepOrder12 = CmdMain.ExecuteReader();
                    while (RdStepOrder12.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder12["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder12.Close();
                    break;
                #endregion
                #region Step_Order(13)
                case 13:
                    cmbStepID.Items.Clear();
                    // Step 13 offers step 7; SendRequestNew has a dedicated block for target 7
                    // from current step 13.
                    CmdMain.CommandText = "Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=7";
                    SqlDataReader RdStepOrder13 = CmdMain.ExecuteReader();
                    while (RdStepOrder13.Read())
                    {
                        cmbStepID.Items.Add(RdStepOrder13["Step_Title"].ToString().Trim());
                    }
                    RdStepOrder13.Close();
                    break;
                #endregion
                #region default
                // Any other step order, including 14 or 0, leaves the list empty, so no step can
                // be picked and a matching send block stops at its empty-step check.
                default:
                    cmbStepID.Items.Clear();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Resolves the chosen location title to SL_ID through Tbl_ServiceLocation; Top 1 without
        /// ORDER BY returns whichever row SQL Server yields first for duplicate titles, and a title
        /// with no row makes the column access throw.
        /// </summary>
        private void cmbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            CmdMain.CommandText = "Select Top 1 SL_ID From Tbl_ServiceLocation Where SL_Title=@SL_Title";
            // Clears leftovers before adding the parameter, because CmdMain is shared and an
            // earlier command may have left one behind.
            CmdMain.Parameters.Clear();
            CmdMain.Parameters.AddWithValue("@SL_Title", cmbLocation.Text.ToString().Trim());
            SqlDataReader rd = CmdMain.ExecuteReader();
            // Clearing right after ExecuteReader works because the statement has already been
            // sent; it leaves CmdMain empty for the next command.
            CmdMain.Parameters.Clear();
            rd.Read();
            this.SL_ID = int.Parse(rd["SL_ID"].ToString().Trim());
            rd.Close();
        }

        /// <summary>
        /// Maps the picked step title to a target step order and a destination list. Every branch
        /// sets Step_Order and lbStepOrder together, so the circulation row and the request update
        /// in SendRequestNew record the same target.
        /// </summary>
        private void cmbStepID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty title only disables the location list; Step_Order, Step_ID and the old
            // location items are left as they were.
            if (this.cmbStepID.Text.ToString().Trim() == "")
            {
                this.cmbLocation.Enabled = false;
                return;
            }
            #region City_ID(1)
            // City 1 has several districts, so the destination item depends on District. A district
            // outside 1 to 4 and 9 gets an empty list, and the send paths that require a location
            // then refuse to send.
            if (City_ID == 1)
            {
                // Enabled before the branches run; the branches for targets that need no location
                // disable it again.
                this.cmbLocation.Enabled = true;
                #region Step
                // Step titles are looked up in Tbl_CIStep; Read is not checked, so a title missing
                // there throws on the column access.
                CmdMain.CommandText = "Select * From Tbl_CIStep Where Step_Title=@Step_Title";
                CmdMain.Parameters.Clear();
                CmdMain.Parameters.AddWithValue("@Step_Title", this.cmbStepID.Text.ToString().Trim());
                SqlDataReader rd = CmdMain.ExecuteReader();
                CmdMain.Parameters.Clear();
                rd.Read();
                this.Step_ID = Guid.Parse(rd["StepID"].ToString().Trim());
                rd.Close();
                #endregion
                #region رد به مایکرو هاب منطقه
                // Each branch compares the resolved ID with a fixed step ID and sets the target
                // order; this one targets step 2 with a destination chosen by District.
                if (Step_ID == Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "2";
                    this.Step_Order = 2;
                    // The list gets at most one item and nothing selects it, so the user still has
                    // to pick it to run cmbLocation_SelectedIndexChanged and set SL_ID.
                    switch (this.District)
                    {
                        case 1:
                            cmbLocation.Items.Add("شهرداري منطقه يک");
                            break;
                        case 2:
                            cmbLocation.Items.Add("شهرداري منطقه دو");
                            break;
                        case 3:
                            cmbLocation.Items.Add("شهرداري منطقه سه");
                            break;
                        case 4:
                            cmbLocation.Items.Add("شهرداري منطقه چهار");
                            break;
                        case 9:
                            cmbLocation.Items.Add("شهرداري منطقه تاريخي");
                            break;
                        default:
                            cmbLocation.Items.Clear();
                            break;
                    }
                }
                #endregion
                #region انصراف
                else if (Step_ID == Guid.Parse("F9859C0D-3760-4086-9C46-81684D7F225C"))
                {
                    // Target 4 needs no location; its send block writes a fixed SL_ID instead of
                    // reading the list.
                    lbStepOrder.Text = "4";
                    this.Step_Order = 4;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region عدم تمدید
                else if (Step_ID == Guid.Parse("47B9EAA6-AA21-47D4-896D-EE1FE5D9040D"))
                {
                    // Target 8 also needs no location, and its send block writes its own fixed
                    // SL_ID.
                    lbStepOrder.Text = "8";
                    this.Step_Order = 8;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region عدم پشتیبانی
                else if (Step_ID == Guid.Parse("DEF6D443-383F-4E1F-AEFA-287E98FFA6BD"))
                {
                    // Target 9 is likewise location-free, with its own fixed SL_ID in the send
                    // block.
                    lbStepOrder.Text = "9";
                    this.Step_Order = 9;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region پیگیری نظام
                else if (Step_ID == Guid.Parse("F9859C0D-3760-4086-9C46-81684D7F225C"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "2";
                    this.Step_Order = 2;
                    switch (this.District)
                    {
                        case 1:
                            cmbLocation.Items.Add("شهرداري منطقه يک");
                            break;
                        case 2:
                            cmbLocation.Items.Add("شهرداري منطقه دو");
                            break;
                        case 3:
                            cmbLocation.Items.Add("شهرداري منطقه سه");
                            break;
                        case 4:
                            cmbLocation.Items.Add("شهرداري منطقه چهار");
                            break;
                        case 9:
                            cmbLocation.Items.Add("شهرداري منطقه تاريخي");
                            break;
                        default:
                            cmbLocation.Items.Clear();
                            break;
                    }
                }
                #endregion
                #region ثبت نقشه های کامپوزیت
                else if (Step_ID == Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
                {
                    // Target 12 takes its single destination from the request's InitialLocation in
                    // VW_RequestInfo rather than from District.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "12";
                    this.Step_Order = 12;
                    CmdMain.CommandText = "Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + this.Request_No;
                    SqlDataReader RdILC = CmdMain.ExecuteReader();
                    // Top 1 limits the loop to one row; with no row the list stays empty and the
                    // location stays unset.
                    while (RdILC.Read())
                    {
                        cmbLocation.Items.Add(RdILC["InitialLocation"].ToString().Trim());
                    }
                    RdILC.Close();
                }
                #endregion
                #region ناقص
                else if (Step_ID == Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
                {
                    // Target 13 needs no location; its send block writes a fixed SL_ID.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "13";
                    this.Step_Order = 13;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region پایان در خودفرآیند
                else if (Step_ID == Guid.Parse("7219C599-4806-4DBB-B116-65555DD3D0BA"))
                {
                    // Target 14 offers one entry chosen by District, drawn from a different set of
                    // titles than the other district switches.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "14";
                    this.Step_Order = 14;
                    switch (this.District)
                    {
                        case 1:
                            cmbLocation.Items.Add("پايان منطقه يک");
                            break;
                        case 2:
                            cmbLocation.Items.Add("پايان منطقه دو");
                            break;
                        case 3:
                            cmbLocation.Items.Add("پايان منطقه سه");
                            break;
                        case 4:
                            cmbLocation.Items.Add("پايان منطقه چهار");
                            break;
                        case 9:
                            cmbLocation.Items.Add("پايان منطقه تاريخي");
                            break;
                        default:
                            cmbLocation.Items.Clear();
                            break;
                    }
                }
                #endregion

                #region رد به خودفرآیند
                else
                {
                    // Any ID not matched above falls here and targets step 7 with the district
                    // entry, so a step ID outside this chain still gets a target and a
                    // destination.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "7";
                    this.Step_Order = 7;
                    switch (this.District)
                    {
                        case 1:
                            cmbLocation.Items.Add("شهرداري منطقه يک");
                            break;
                        case 2:
                            cmbLocation.Items.Add("شهرداري منطقه دو");
                            break;
                        case 3:
                            cmbLocation.Items.Add("شهرداري منطقه سه");
                            break;
                        case 4:
                            cmbLocation.Items.Add("شهرداري منطقه چهار");
                            break;
                        case 9:
                            cmbLocation.Items.Add("شهرداري منطقه تاريخي");
                            break;
                        default:
                            cmbLocation.Items.Clear();
                            break;
                    }
                }
                #endregion
            }
            #endregion
            // City 2 has a single office, so every destination list here is fixed and District is not
            // used.
            if (City_ID == 2)
            {
                // Uses the same lookup and target orders as City 1, but each destination is a
                // fixed single entry, and one extra branch handles target 6.
                this.cmbLocation.Enabled = true;
                #region Step
                // Repeats the Tbl_CIStep lookup with its own reader variable; the same rule
                // applies to a missing title.
                CmdMain.CommandText = "Select * From Tbl_CIStep Where Step_Title=@Step_Title";
                CmdMain.Parameters.Clear();
                CmdMain.Parameters.AddWithValue("@Step_Title", this.cmbStepID.Text.ToString().Trim());
                SqlDataReader rd1 = CmdMain.ExecuteReader();
                CmdMain.Parameters.Clear();
                rd1.Read();
                this.Step_ID = Guid.Parse(rd1["StepID"].ToString().Trim());
                rd1.Close();
                #endregion
                #region رد به مایکرو هاب منطقه
                if (Step_ID == Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "2";
                    this.Step_Order = 2;
                    cmbLocation.Items.Add("شهرداري حميديا");
                }
                #endregion
                #region انصراف
                else if (Step_ID == Guid.Parse("F9859C0D-3760-4086-9C46-81684D7F225C"))
                {
                    lbStepOrder.Text = "4";
                    this.Step_Order = 4;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region عدم تمدید
                else if (Step_ID == Guid.Parse("47B9EAA6-AA21-47D4-896D-EE1FE5D9040D"))
                {
                    lbStepOrder.Text = "8";
                    this.Step_Order = 8;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region عدم پشتیبانی
                else if (Step_ID == Guid.Parse("DEF6D443-383F-4E1F-AEFA-287E98FFA6BD"))
                {
                    lbStepOrder.Text = "9";
                    this.Step_Order = 9;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region پیگیری نظام
                else if (Step_ID == Guid.Parse("F9859C0D-3760-4086-9C46-81684D7F225C"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "2";
                    this.Step_Order = 2;
                    cmbLocation.Items.Add("شهرداري حميديا");
                }
                #endregion
                #region پیگیری منطقه
                else if (Step_ID == Guid.Parse("A14F1A63-BE37-4CD3-947E-E1BF16190E09"))
                {
                    // Target 6 exists only in this city's chain and, like target 12, uses the
                    // request's InitialLocation; in City 1 the same ID reaches the final else and
                    // targets 7.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "6";
                    this.Step_Order = 6;
                    CmdMain.CommandText = "Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + this.Request_No;
                    SqlDataReader RdILC = CmdMain.ExecuteReader();
                    while (RdILC.Read())
                    {
                        cmbLocation.Items.Add(RdILC["InitialLocation"].ToString().Trim());
                    }
                    RdILC.Close();
                }
                #endregion
                #region ثبت نقشه های کامپوزیت
                else if (Step_ID == Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "12";
                    this.Step_Order = 12;
                    CmdMain.CommandText = "Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + this.Request_No;
                    SqlDataReader RdILC = CmdMain.ExecuteReader();
                    while (RdILC.Read())
                    {
                        cmbLocation.Items.Add(RdILC["InitialLocation"].ToString().Trim());
                    }
                    RdILC.Close();
                }
                #endregion
                #region ناقص
                else if (Step_ID == Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
                {
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "13";
                    this.Step_Order = 13;
                    cmbLocation.Items.Clear();
                    cmbLocation.Enabled = false;
                }
                #endregion
                #region پایان در خودفرآیند
                else if (Step_ID == Guid.Parse("7219C599-4806-4DBB-B116-65555DD3D0BA"))
                {
                    // Target 14 here has one fixed destination instead of a district switch.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "14";
                    this.Step_Order = 14;
                    cmbLocation.Items.Add("پايان حميديا");
                }
                #endregion

                #region رد به خودفرآیند
                else
                {
                    // Falls back to target 7 with the fixed destination, as the City 1 chain does
                    // with its district entry.
                    cmbLocation.Items.Clear();
                    lbStepOrder.Text = "7";
                    this.Step_Order = 7;
                    cmbLocation.Items.Add("شهرداري حميديا");
                }
                #endregion
            }
        }

        /// <summary>
        /// The button only delegates; all validation and every write happen in SendRequestNew.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            SendRequestNew();
        }
        /// <summary>
        /// Runs one validation block chosen by the target Step_Order and, in some blocks,
        /// CurrentStep_Order; the blocks are separate ifs whose conditions do not overlap, so at
        /// most one runs. A passing block inserts the comment, inserts a circulation row, updates
        /// Tbl_RequestInfo and closes the form, while a failed check shows a message and leaves the
        /// form open. A pair that matches no block, such as target 12 with current step 6, writes
        /// nothing.
        /// </summary>
        private void SendRequestNew()
        {
            #region CommonCode
            // The date and time come from the database server through GETDATE rather than from the
            // client clock, and every row written in one send shares this single timestamp.
            CmdMain.CommandText = "SELECT GETDATE()";
            DateTime _DateTime = (DateTime)CmdMain.ExecuteScalar();
            // iDate is the server date converted by ShamsiDate.MiladiToShamsi and then trimmed.
            string iDate = ShamsiDate.MiladiToShamsi(_DateTime).ToString().Trim();
            // Each part is padded to two digits, so 9:05:03 becomes "09:05:03".
            string iTime = _DateTime.Hour.ToString("00").Trim() + ":" + _DateTime.Minute.ToString("00").Trim() + ":" + _DateTime.Second.ToString("00").Trim();
            #endregion

            #region Step_Order(1)
            // Step_Order can still be 1 here only if the selection handler has not replaced it,
            // since none of its branches sets 1; the file check runs before the empty-step check.
            if (Step_Order == 1)
            {
                // Both a live .dwg and a live .pdf must exist, judged by the flags cached in the
                // constructor.
                if (this.HasArchiveDWG == 0 || this.HasArchivePDF == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی در این مرحله حتما باید فایل DWG,PDF اضافه گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
                else
                {
                    // With DropDownList combos the text stays empty until an item is chosen, so
                    // this rejects a missing step or location.
                    if (cmbStepID.Text.ToString().Trim() == "" || cmbLocation.Text.ToString().Trim() == "")
                    {
                        FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                        return;
                    }
                    // The required comment length for the current step comes from
                    // Tbl_StepLenghtComment; Read is not checked, so a missing row throws.
                    CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.CurrentStep_Order;
                    SqlDataReader DtrLength = CmdMain.ExecuteReader();
                    DtrLength.Read();
                    // MaxLen acts as a lower bound: with MaxLen 20, a 15-character comment shows
                    // the message quoting 20, while 20 or more characters pass.
                    int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                    DtrLength.Close();
                    // Length is measured on the untrimmed text while the stored value is trimmed,
                    // so surrounding spaces count toward the minimum.
                    if (this.txtSendComment.Text.Length >= MaxLen)
                    {
                        // RequestNo, UserID, date and time are concatenated into the statement
                        // text; only the comment body is passed as a parameter.
                        CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                        CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                        CmdMain.ExecuteNonQuery();
                        // Removes @Comments so the next two statements on CmdMain do not carry it.
                        CmdMain.Parameters.Clear();
                        // Step_Order is the target order at this point, so the circulation row
                        // records the step being sent to, with SendStatus 0.
                        CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                        CmdMain.ExecuteNonQuery();
                        // Writes the location picked for the destination, resets SL_ID_Send to 0
                        // and sets StepOrder from lbStepOrder, which the selection handler keeps
                        // equal to Step_Order.
                        CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID+ ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                        CmdMain.ExecuteNonQuery();
                        // The form closes only after all three writes have run.
                        this.Close();
                    }
                    else
                        FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
            }
            #endregion
            #region Step_Order(2)0ی
            // Sending from step 2 to target 12 needs the licence PDF flag and at least one
            // Tbl_Paraph row, but no location.
            if (Step_Order == 12 && CurrentStep_Order == 2)
            {
                if (this.HasArchivePDFLicence == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی در این مرحله حتما باید فایل PDF اضافه گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
                else
                {
                    // Only the step is required here; SL_ID keeps whatever the location handler
                    // last stored, 0 if no location was picked.
                    if (cmbStepID.Text.ToString().Trim() == "")
                    {
                        FarsiMessegeBox.Show("کاربر گرامی  مرحله ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                        return;
                    }
                    // Any count above zero passes; zero shows a message and returns before the
                    // comment length is read.
                    CmdMain.CommandText = "Select Count(*) From Tbl_Paraph Where RequestNo="+Request_No;
                    if ((int)CmdMain.ExecuteScalar() == 0)
                    {
                        FarsiMessegeBox.Show("کاربر گرامی  لطفا نسبت به تکمیل پاراف اقدام نمایید", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                        return;
                    }
                    // The minimum length is keyed on the current step, which is always 2 in this
                    // block.
                    CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.CurrentStep_Order;
                    SqlDataReader DtrLength = CmdMain.ExecuteReader();
                    DtrLength.Read();
                    int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                    DtrLength.Close();
                    if (this.txtSendComment.Text.Length >= MaxLen)
                    {
                        CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                        CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                        CmdMain.ExecuteNonQuery();
                        CmdMain.Parameters.Clear();
                        CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                        CmdMain.ExecuteNonQuery();
                        CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                        CmdMain.ExecuteNonQuery();
                        this.Close();
                    }
                    else
                        FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
            }
            #endregion
            #region Step_Order(2)1ی
            // Moving from step 1 to target 2 applies the same file and location checks as the step
            // 1 block.
            if (Step_Order == 2 && CurrentStep_Order == 1)
            {
                if (this.HasArchiveDWG == 0 || this.HasArchivePDF == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی در این مرحله حتما باید فایل DWG,PDF اضافه گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
                else
                {
                    if (cmbStepID.Text.ToString().Trim() == "" || cmbLocation.Text.ToString().Trim() == "")
                    {
                        FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                        return;
                    }
                    CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.CurrentStep_Order;
                    SqlDataReader DtrLength = CmdMain.ExecuteReader();
                    DtrLength.Read();
                    int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                    DtrLength.Close();
                    if (this.txtSendComment.Text.Length >= MaxLen)
                    {
                        CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                        CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                        CmdMain.ExecuteNonQuery();
                        CmdMain.Parameters.Clear();
                        CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                        CmdMain.ExecuteNonQuery();
                        CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                        CmdMain.ExecuteNonQuery();
                        this.Close();
                    }
                    else
                        FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                }
            }
            #endregion
            #region Step_Order(2)4و8و9
            // Returning to step 2 from steps 4, 8 or 9 needs a step and a location but no file
            // checks.
            if ((Step_Order == 2 && (CurrentStep_Order == 4 || CurrentStep_Order == 8 || CurrentStep_Order == 9)))
            {
                if (cmbStepID.Text.ToString().Trim() == "" || cmbLocation.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                // The minimum length is keyed on the current step, 4, 8 or 9.
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.CurrentStep_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(4)
            // Target 4 needs only a step; the location is neither checked nor read.
            if (Step_Order == 4)
            {
                if (cmbStepID.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                // Unlike the step 1 and step 2 blocks, this block keys the minimum length on the
                // target order 4 rather than on the current order.
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    // SL_ID is written as a fixed 99 instead of the location field, since the
                    // location list was disabled when this target was picked.
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=99,SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(8)
            // Target 8 follows the same pattern as target 4, with the minimum length keyed on 8.
            if (Step_Order == 8)
            {
                if (cmbStepID.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    // A fixed SL_ID of 90 is written for this target.
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=90,SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(9)
            // Target 9 follows the same pattern, with the minimum length keyed on 9.
            if (Step_Order == 9)
            {
                if (cmbStepID.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + this.Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    // A fixed SL_ID of 91 is written for this target.
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=91,SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(7)ی0
            // Going from step 13 back to target 7 needs a step, a location and the minimum length
            // for target 7, then passes a file-group check before any write.
            if (Step_Order == 7 && CurrentStep_Order == 13)
            {
                if (cmbStepID.Text.ToString().Trim() == "" || cmbLocation.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    // CountFG counts the file groups marked as necessary for the current step, 13.
                    CmdMain.CommandText = "Select Count(*) From Tbl_StepFileGroup Where StepOrder=" + CurrentStep_Order + "And IsNecessary=1";
                    int CountFG = (int)CmdMain.ExecuteScalar();
                    // DeFileG counts the distinct necessary groups that already have files for
                    // this request; with CountFG 3 and files in two groups it gives 2, which is
                    // below 3, so the message shows and nothing is written. Extra files in one
                    // group do not raise the count.
                    CmdMain.CommandText = "Select COUNT(Distinct CI_FileGroup) From VW_DataFileNecessary Where RequestNo=" + this.Request_No + " And StepOrder=" + CurrentStep_Order + " And IsNecessary=1";
                    int DeFileG = (int)CmdMain.ExecuteScalar();
                    // Equal or greater counts pass, and only a shortfall stops the send.
                    if (DeFileG < CountFG)
                    {

                        FarsiMessegeBox.Show("کاربر گرامی لطفا فایل تعهدات و ساير مدارک مربوطه را به فایل های معماری اضافه نمایید.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                        return;
                    }
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(14)
            // Target 14 needs a step and a location; the minimum length is keyed on 14, and SL_ID
            // comes from the chosen location.
            if (Step_Order == 14)
            {
                if (cmbStepID.Text.ToString().Trim() == "" || cmbLocation.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
            #region Step_Order(13)
            // Target 13 needs only a step; the minimum length is keyed on 13.
            if (Step_Order == 13)
            {
                if (cmbStepID.Text.ToString().Trim() == "")
                {
                    FarsiMessegeBox.Show("کاربر گرامی  مرحله ارسال باید تکمیل گردد", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
                    return;
                }
                CmdMain.CommandText = "Select LengthComment From Tbl_StepLenghtComment Where StepOrder=" + Step_Order;
                SqlDataReader DtrLength = CmdMain.ExecuteReader();
                DtrLength.Read();
                int MaxLen = int.Parse(DtrLength["LengthComment"].ToString());
                DtrLength.Close();
                if (this.txtSendComment.Text.Length >= MaxLen)
                {
                    CmdMain.CommandText = "INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)VALUES(" + this.Request_No + ",'" + UserID + "','" + iDate + "','" + iTime + "',@Comments)";
                    CmdMain.Parameters.AddWithValue("@Comments", txtSendComment.Text.ToString().Trim());
                    CmdMain.ExecuteNonQuery();
                    CmdMain.Parameters.Clear();
                    CmdMain.CommandText = "INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)VALUES(" + this.Request_No + ",'" + Workflow_ID + "'," + Step_Order + ",'" + Step_ID + "','" + this.UserID + "','" + iDate + "','" + iTime + "',0)";
                    CmdMain.ExecuteNonQuery();
                    // A fixed SL_ID of 2000 is written; the location list was disabled when this
                    // target was picked.
                    CmdMain.CommandText = "Update Tbl_RequestInfo Set SL_ID=2000,SL_ID_Send=0,StepID='" + Step_ID + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + this.Request_No;
                    CmdMain.ExecuteNonQuery();
                    this.Close();
                }
                else
                    FarsiMessegeBox.Show("کاربر گرامي،حداقل توضیحات باید" + MaxLen.ToString() + " کاراکتر باشد.", "توجه", FMessegeBoxButtons.OK, FMessegeBoxIcons.Exclamation, FMessegeBoxDefaultButton.Button1);
            }
            #endregion
        }

        /// <summary>
        /// Enables the saved-note list only while the box is checked; unchecking it does not clear
        /// text already copied into the comment.
        /// </summary>
        private void chkUserNote_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUserNote.Checked)
                cmbUserNote.Enabled = true;
            else
                cmbUserNote.Enabled = false;
        }

        /// <summary>
        /// Fills the note subjects for UserID from Tbl_Note, sorted by subject; the constructor
        /// calls it before the request is read, while CmdMain has no parameters.
        /// </summary>
        private void InitUserNote()
        {
            cmbUserNote.Items.Clear();
            // UserID is concatenated inside quotes, so the query matches the Guid's standard
            // string form.
            CmdMain.CommandText = "Select SubjectNoteUser From Tbl_Note Where UserID='" + UserID + "' Order By SubjectNoteUser";
            SqlDataReader rd = CmdMain.ExecuteReader();
            while (rd.Read())
            {
                cmbUserNote.Items.Add(rd["SubjectNoteUser"].ToString().Trim());
            }
            rd.Close();
        }

        /// <summary>
        /// Copies the note body for the chosen subject into the comment box, replacing any typed
        /// text; Top 1 returns a single row if several notes share a subject.
        /// </summary>
        private void cmbUserNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            CmdMain.CommandText = "Select Top 1 NoteUser From Tbl_Note Where UserID='" + UserID + "' And SubjectNoteUser=@SubjectNoteUser";
            CmdMain.Parameters.Clear();
            // The subject is passed untrimmed, while the list items were trimmed when InitUserNote
            // added them.
            CmdMain.Parameters.AddWithValue("@SubjectNoteUser", cmbUserNote.Text.ToString());
            SqlDataReader rd = CmdMain.ExecuteReader();
            CmdMain.Parameters.Clear();
            // Read is not checked, so a subject with no matching row throws on the column access.
            rd.Read();
            txtSendComment.Text = rd["NoteUser"].ToString().Trim();
            rd.Close();
        }
    }
}
