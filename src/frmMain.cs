/*
 * Runs the main window of a desktop client that lists workflow requests from a SQL Server database
 * in a Telerik grid and opens a modal form for each action on the selected request. The
 * constructor builds the connection string, loads the user's User_ID and SL_ID, fills the grid,
 * reads the polling interval and then enables menu and toolbar items by access level; each step
 * relies on fields an earlier one set. Handlers read the selected row by fixed cell index, usually
 * ask a stored procedure whether the row's step allows the action, show the form and reload the
 * grid afterwards. A one-second timer writes the server clock into a status label, and each change
 * of that label drives a periodic check. The check compares a server-side request count with the
 * count last loaded and raises a tray balloon when they differ. Every database call opens and
 * closes its own connection.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using SELDAREL.Properties;
using FMessegeBox;
using MasoudCryptorEngine;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion

namespace SELDAREL
{
    /// <summary>
    /// Main form; the public fields below hold session state (connection string, user identity,
    /// admin flag, SL_ID, login time, poll interval) that the constructor fills in and the handlers
    /// read.
    /// </summary>
    public class frmMain : Form
    {
        #region فيلدها

        public SqlConnection ConMain = new SqlConnection();
        /// <summary>
        /// Shared command reused by InitialColors, which resets its parameters and text for each
        /// grid row and each query.
        /// </summary>
        public SqlCommand CmdMain = new SqlCommand();
        public string ConnectionSELDAREL = "Data Source=";
        /// <summary>
        /// Guid.Empty until UserInfo fills it from the User_ID column; after that it is passed to
        /// most dialogs and keys the access-level query.
        /// </summary>
        public Guid UserID = Guid.Empty;
        /// <summary>
        /// Access flag from the caller: exactly 1 selects the admin paths (all items enabled,
        /// unfiltered request list, unfiltered poll); any other value takes the SL_ID-filtered
        /// paths.
        /// </summary>
        public int IsAdmin;
        /// <summary>
        /// Zero until UserInfo reads SL_ID; it filters both the non-admin request list and the
        /// non-admin poll, so the two counts compared by the poll share one scope.
        /// </summary>
        public int SLID = 0;
        /// <summary>
        /// Set as the last data step of the constructor; tslbTime_TextChanged measures elapsed
        /// seconds from it. WinForms timer ticks arrive through the message loop, so no tick is
        /// handled before it is set.
        /// </summary>
        public DateTime DTLogin;
        /// <summary>
        /// Poll period in seconds, read by CheckIntervalNumber and used as the modulus in
        /// tslbTime_TextChanged; a zero value would make that modulo throw DivideByZeroException on
        /// each clock update.
        /// </summary>
        public int Interval;
        public bool CheckAlarm = false;
        /// <summary>
        /// Folder for extracted help PDFs, read from settings once when the form is created;
        /// ShowHelpFile creates it on demand and empties it before each later copy.
        /// </summary>
        private string TempFolder = Settings.Default.TempFolder;

        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem ثبتدرخواستToolStripMenuItem;
        private ToolStripMenuItem tsmiNewRequest;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel tslbUserName;
        private ToolStripLabel tslbName;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel tslbDate;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel tslbTime;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbtnRefresh;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnAddFile;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnViewFile;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnSend;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbtnBack;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tsbtnRevoke;
        private Timer timer1;
        private ToolStripLabel tslbIP;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel tslbCountReq;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsBtnComments;
        private ToolStripButton tsbtnCirculationWork;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton tsbtnSendToArchiveRequest;
        private ToolStripMenuItem کارتابلپاسخگوToolStripMenuItem;
        private ToolStripMenuItem tsmiResponder;
        private ToolStripMenuItem tsmiAboutUs;
        private ToolStripMenuItem کاربرانToolStripMenuItem;
        private ToolStripMenuItem tsmiChangePass;
        private NotifyIcon notifyIcon1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripProgressBar ProgressBar1;
        private BackgroundWorker backgroundWorker1;
        private ToolStripLabel tsHostName;
        private ToolStripMenuItem چکليستالزاماتطراحيساختمانعموميToolStripMenuItem;
        private ToolStripMenuItem tsmiInsertCheckListEng;
        private ToolStripMenuItem tsmiEditCheckListEng;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiInsertCheckListShahr;
        private ToolStripMenuItem tsmiExportCheckList;
        private ToolStripMenuItem پارافToolStripMenuItem;
        private ToolStripMenuItem tsmiParaph;
        private ToolStripMenuItem tsmiHistoryParaph;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmiUserPerformance;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tsmiUserNote;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem tsmiViewNote;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem tsmiUsers;
        /// <summary>
        /// Request list; its columns are declared in InitializeComponent with auto-generation off,
        /// so handlers address cells by position: 0 RequestNo, 2 CityName, 3 District, 4
        /// NosaziCode, 12 StepOrder, 13 Step_Title_SL_Title, 14 CityID.
        /// </summary>
        private RadGridView dgvRequest;
        private ToolStripMenuItem tsmiReport;
        private ToolStripMenuItem tsmiReportForNezam;

        #endregion

        #region متدها

        #region سازنده ها

        /// <summary>
        /// Takes the login name and admin flag and prepares the session. The calls run in a fixed
        /// order: UserInfo needs the user name label, InitialRequests needs IsAdmin and SLID,
        /// Access_Level_Users needs UserID, and the poll needs Interval and DTLogin. Any database
        /// failure here throws out of the constructor.
        /// </summary>
        public frmMain(string User, int Is_Admin)
        {
            this.InitializeComponent();
            // The setting holds everything after the "Data Source=" prefix already in
            // ConnectionSELDAREL, so the decrypted text is appended to it. Every database call below
            // depends on this, so it must stay the first step after InitializeComponent.
            ConnectionSELDAREL += CryptorEngine.Decrypt(Settings.Default.SELDARELConnection.ToString(), true);
            IsAdmin = Is_Admin;
            // The date label comes from the server through ShamsiCurrentDate, not from the local
            // clock, so this already needs the decrypted connection string.
            tslbDate.Text = this.ShamsiCurrentDate;
            // UserInfo reads this label back as its lookup key, so it must be filled before the
            // next call.
            tslbUserName.Text = User.Trim();
            // Fills tslbName, UserID and SLID; the later steps of the constructor depend on the
            // last two.
            this.UserInfo();
            var hostName = Dns.GetHostName();
            tsHostName.Text = hostName;
            // Resolves the host name and shows the first address in the returned list; that text
            // is later handed to frmNewRequest and the checklist forms.
            tslbIP.Text = Dns.GetHostByName(hostName).AddressList[0].ToString();
            // Needs IsAdmin and SLID already set; it also writes tslbCountReq, the baseline for
            // the new-work poll.
            this.InitialRequests();
            // Loads Interval before any clock update can reach tslbTime_TextChanged.
            this.CheckIntervalNumber();
            DTLogin = DateTime.Now;
            // Runs last because the non-admin path queries by UserID; until it runs, every action
            // item stays disabled as set in InitializeComponent.
            this.Access_Level_Users();
        }

        #endregion

        #region رويدادها

        /// <summary>
        /// Fires every 1000 ms (set in InitializeComponent) and shows the database server's clock
        /// rather than the local one. Each field is padded to two digits, e.g. a server time of
        /// 9:05:07 becomes "09:05:07". Writing the label raises tslbTime_TextChanged when the text
        /// differs from before, and that event drives the new-work poll.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The using block disposes the connection even when the query or the cast throws.
            using (var ConTime = new SqlConnection())
            {
                ConTime.ConnectionString = ConnectionSELDAREL;
                ConTime.Open();
                var CmdTime = new SqlCommand();
                CmdTime.Connection = ConTime;
                CmdTime.CommandType = CommandType.StoredProcedure;
                CmdTime.CommandText = "SP_SELECTGETDATE";
                // The cast assumes the procedure returns a single datetime value; a DBNull or
                // another type throws InvalidCastException.
                var datetime = (DateTime) CmdTime.ExecuteScalar();
                tslbTime.Text = datetime.Hour.ToString("00").Trim() + ":" + datetime.Minute.ToString("00").Trim() + ":" +
                                datetime.Second.ToString("00").Trim();
                ConTime.Close();
            }
        }

        /// <summary>
        /// ShowDialog blocks until the new-request form closes, so the reload below picks up
        /// whatever it saved.
        /// </summary>
        private void tsmiNewRequest_Click(object sender, EventArgs e)
        {
            new frmNewRequest(UserID, SLID, tslbIP.Text.Trim()).ShowDialog();
            this.InitialRequests();
        }

        /// <summary>
        /// Polls for new work once every Interval seconds after login. Seconds are whole elapsed
        /// seconds plus one, e.g. with Interval 60 and 59.4 s since login: (int)(59.4 + 1) = 60 and
        /// 60 % 60 = 0, so the check runs. Because this runs only when the clock label changes,
        /// about once a second, a check happens only if an update lands on a multiple of Interval;
        /// a skipped second means no check until the next multiple.
        /// </summary>
        private void tslbTime_TextChanged(object sender, EventArgs e)
        {
            var seconds = (int) ((DateTime.Now - DTLogin).TotalSeconds + 1);

            // The admin check calls its procedure without parameters, as the admin list load does.
            if (IsAdmin == 1)
            {
                if (seconds % Interval == 0)
                {
                    var conSA = new SqlConnection {ConnectionString = this.ConnectionSELDAREL};
                    conSA.Open();
                    var cmdSA = new SqlCommand
                                    {
                                        Connection = conSA,
                                        CommandType = CommandType.StoredProcedure,
                                        CommandText = "SP_CheckIntervalAdminForExe"
                                    };
                    // Compares the server count with the row count InitialRequests last wrote to
                    // tslbCountReq; any difference, up or down, triggers the balloon. The grid is
                    // not reloaded here, so the balloon repeats at each interval until the user
                    // refreshes and the counts match.
                    if ((int) cmdSA.ExecuteScalar() != int.Parse(this.tslbCountReq.Text.Trim()))
                    {
                        // A NotifyIcon shows balloons only while visible; it is left visible
                        // afterwards, and the balloon is requested for 20000 ms.
                        this.notifyIcon1.Visible = true;
                        this.notifyIcon1.ShowBalloonTip(20000, "توجه",
                                                        "کار جدید به کارتابل شما وارد شده است.لطفا بازآوری کارتابل را بزنید",
                                                        ToolTipIcon.Info);
                    }
                    conSA.Close();
                }
            }
            else
            {
                // The non-admin check passes SLID, the same value InitialRequests uses to filter
                // the grid, so both counts are scoped by one SL_ID.
                if (seconds % Interval == 0)
                {
                    var conSNA = new SqlConnection {ConnectionString = this.ConnectionSELDAREL};
                    conSNA.Open();
                    var cmdSNA = new SqlCommand
                                     {
                                         Connection = conSNA,
                                         CommandType = CommandType.StoredProcedure,
                                         CommandText = "SP_CheckIntervalNoAdminForExe"
                                     };
                    cmdSNA.Parameters.AddWithValue("@SLID", this.SLID);
                    if ((int) cmdSNA.ExecuteScalar() != int.Parse(this.tslbCountReq.Text.Trim()))
                    {
                        this.notifyIcon1.Visible = true;
                        this.notifyIcon1.ShowBalloonTip(20000, "توجه",
                                                        "کار جدید به کارتابل شما وارد شده است.لطفا بازآوری کارتابل را بزنید",
                                                        ToolTipIcon.Info);
                    }
                    conSNA.Close();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation on every close; only a No answer sets Cancel, and any other result
        /// lets the form close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (
                FarsiMessegeBox.Show("آيا براي خروج از برنامه مطمئن هستيد؟", "توجّه", FMessegeBoxButtons.YesNo,
                                     FMessegeBoxIcons.Question, FMessegeBoxDefaultButton.Button1) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reloads the grid and so also resets the count baseline used by the poll.
        /// </summary>
        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            this.InitialRequests();
        }

        /// <summary>
        /// Checks only that the grid has rows, then reads the first selected row, so a selection is
        /// assumed whenever rows exist. The step's AddFile flag from SP_GetAddFileForExe decides
        /// whether adding is allowed; only then is one of two upload forms chosen by step.
        /// </summary>
        private void tsbtnAddFile_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت افزودن فایل انتخاب نشده است", "توجه");
            }
            else
            {
                // Cells are read by position: 0 RequestNo and 12 StepOrder are parsed as ints,
                // while 2 CityName and 4 NosaziCode stay trimmed text.
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var city = dgvRequest.SelectedRows[0].Cells[2].Value.ToString().Trim();
                var nosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var ConAdd = new SqlConnection();
                ConAdd.ConnectionString = ConnectionSELDAREL;
                ConAdd.Open();
                var CmdAdd = new SqlCommand();
                CmdAdd.Connection = ConAdd;
                CmdAdd.CommandType = CommandType.StoredProcedure;
                CmdAdd.CommandText = "SP_GetAddFileForExe";
                CmdAdd.Parameters.AddWithValue("@Step_Order", stepOrder);
                SqlDataReader DrAdd = CmdAdd.ExecuteReader();
                // Only the first row of the result is used, and its AddFile column must parse as
                // an int.
                DrAdd.Read();
                var Add = int.Parse(DrAdd["AddFile"].ToString());
                DrAdd.Close();
                ConAdd.Close();
                // 0 means the step forbids adding files; any other value allows it.
                if (Add == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی در این مرحله امکان افزودن فایل وجود ندارد", "توجه",
                                         FMessegeBoxButtons.OK, FMessegeBoxIcons.Warning);
                }
                else
                {
                    // Step 13 uses frmAddFileNew, which also needs the city name and NosaziCode;
                    // every other allowed step uses frmAddFile.
                    if (stepOrder != 13)
                    {
                        new frmAddFile(requestNo, stepOrder, UserID).ShowDialog();
                    }
                    else
                    {
                        new frmAddFileNew(requestNo, stepOrder, UserID, city, nosaziCode).ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the file viewer for the selected request with no step check, unlike adding files.
        /// </summary>
        private void tsbtnViewFile_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده فایل انتخاب نشده است", "توجه");
            }
            else
            {
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                new frmViewFile(requestNo, UserID, stepOrder).ShowDialog();
            }
        }

        /// <summary>
        /// Revocation is gated by the IsRevoke flag that SP_GetIsRevokeForExe returns for the row's
        /// step; 0 blocks it, and anything else opens the revoke form and reloads the grid.
        /// </summary>
        private void tsbtnRevoke_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت ابطال انتخاب نشده است", "توجه");
            }
            else
            {
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                // District is kept as trimmed text here, while Send and Back parse the same cell
                // to int.
                var district = dgvRequest.SelectedRows[0].Cells[3].Value.ToString().Trim();
                var ConRevoke = new SqlConnection();
                ConRevoke.ConnectionString = ConnectionSELDAREL;
                ConRevoke.Open();
                var CmdRevoke = new SqlCommand();
                CmdRevoke.Connection = ConRevoke;
                CmdRevoke.CommandType = CommandType.StoredProcedure;
                CmdRevoke.CommandText = "SP_GetIsRevokeForExe";
                CmdRevoke.Parameters.AddWithValue("@Step_Order", stepOrder);
                var DrRevoke = CmdRevoke.ExecuteReader();
                DrRevoke.Read();
                var revoke = int.Parse(DrRevoke["IsRevoke"].ToString());
                DrRevoke.Close();
                ConRevoke.Close();
                if (revoke == 0)
                {
                    FarsiMessegeBox.Show("کاربر گرامی در این مرحله امکان ابطال وجود ندارد", "توجه");
                }
                else
                {
                    new frmRevokeRequest(requestNo, IsAdmin, district, UserID).ShowDialog();
                    this.InitialRequests();
                }
            }
        }

        /// <summary>
        /// Step 14 is rejected locally without a database check; any other step opens
        /// frmSendRequestNew with request number, user, district and city ID, then reloads the
        /// list.
        /// </summary>
        private void tsbtnSend_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت ارسال انتخاب نشده است", "توجه");
            }
            else
            {
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                // District (cell 3) and CityID (cell 14, a hidden column) must hold integers or
                // int.Parse throws FormatException.
                var district = int.Parse(dgvRequest.SelectedRows[0].Cells[3].Value.ToString().Trim());
                var cityID = int.Parse(dgvRequest.SelectedRows[0].Cells[14].Value.ToString().Trim());
                if (stepOrder == 14)
                {
                    FarsiMessegeBox.Show("کاربر گرامی این درخواست به پايان رسيده است و امکان ارسال وجود ندارد", "توجه");
                }
                else
                {
                    new frmSendRequestNew(requestNo, UserID, district, cityID).ShowDialog();
                    this.InitialRequests();
                }
            }
        }

        /// <summary>
        /// Opens the comments view for the selected request number; no step check is made.
        /// </summary>
        private void tsBtnComments_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده توضیحات انتخاب نشده است", "توجه");
            }
            else
            {
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                new frmViewComments(requestNo).ShowDialog();
            }
        }

        /// <summary>
        /// The steps that cannot go back are fixed here rather than read from the database: 1, 4,
        /// 5, 6, 8, 9, 10 and 11. For example step 7 opens frmBackRequest and reloads the list,
        /// while step 8 only shows the warning.
        /// </summary>
        private void tsbtnBack_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت برگشت انتخاب نشده است", "توجه");
            }
            else
            {
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var district = int.Parse(dgvRequest.SelectedRows[0].Cells[3].Value.ToString().Trim());
                var cityID = int.Parse(dgvRequest.SelectedRows[0].Cells[14].Value.ToString().Trim());
                if (stepOrder == 1 || stepOrder == 4 || stepOrder == 5 || stepOrder == 6 || stepOrder == 8 ||
                    stepOrder == 9 || stepOrder == 10 || stepOrder == 11)
                {
                    FarsiMessegeBox.Show("کاربر گرامی درخواست در این مرحله امکان برگشت ندارد", "توجه");
                }
                else
                {
                    new frmBackRequest(requestNo, UserID, district, cityID).ShowDialog();
                    this.InitialRequests();
                }
            }
        }

        /// <summary>
        /// Opens the workflow history for the selected request number, with no step check.
        /// </summary>
        private void tsbtnCirculationWork_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده گردش کار پرونده انتخاب نشده است", "توجه");
            }
            else
            {
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                new frmCirculationWorkFlow(requestNo).ShowDialog();
            }
        }

        /// <summary>
        /// Archiving passes two gates. SP_GetStepOrderForFileableRequest, keyed by request number
        /// rather than step, must return a nonzero Fileable value, and the user must answer Yes.
        /// Only then does SP_SendToThePermanentArchiveOfTheRequest run and the list reload.
        /// </summary>
        private void tsbtnSendToArchiveRequest_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت بايگاني شدن انتخاب نشده است", "توجه");
            }
            else
            {
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var ConArchive = new SqlConnection();
                ConArchive.ConnectionString = ConnectionSELDAREL;
                ConArchive.Open();
                var CmdArchive = new SqlCommand();
                CmdArchive.Connection = ConArchive;
                CmdArchive.CommandType = CommandType.StoredProcedure;
                CmdArchive.CommandText = "SP_GetStepOrderForFileableRequest";
                CmdArchive.Parameters.AddWithValue("@RequestNo", requestNo);
                var DrArchive = CmdArchive.ExecuteReader();
                DrArchive.Read();
                // 0 means the request cannot be archived at its present stage.
                var archive = int.Parse(DrArchive["Fileable"].ToString());
                DrArchive.Close();
                ConArchive.Close();
                if (archive == 0)
                {
                    FarsiMessegeBox.Show("در این مرحله امکان بایگانی کردن درخواست وجود ندارد", "توجه");
                }
                else
                {
                    if (
                        FarsiMessegeBox.Show("آيا براي بايگاني کردن درخواست مطمئن هستيد؟", "توجّه", FMessegeBoxButtons.YesNo,
                                             FMessegeBoxIcons.Question, FMessegeBoxDefaultButton.Button1) ==
                        DialogResult.No)
                    {
                        // Answering No ends the handler without touching the database.
                        return;
                    }
                    else
                    {
                        var ConAr = new SqlConnection();
                        ConAr.ConnectionString = ConnectionSELDAREL;
                        ConAr.Open();
                        var CmdAr = new SqlCommand();
                        CmdAr.Connection = ConAr;
                        CmdAr.CommandType = CommandType.StoredProcedure;
                        CmdAr.CommandText = "SP_SendToThePermanentArchiveOfTheRequest";
                        CmdAr.Parameters.AddWithValue("@RequestNo", requestNo);
                        // Any result of the archive call is ignored; the reload that follows
                        // refreshes the list and its count.
                        CmdAr.ExecuteNonQuery();
                        ConAr.Close();
                        this.InitialRequests();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the responder form with the user's ID, admin flag and SL_ID; nothing is reloaded
        /// afterwards.
        /// </summary>
        private void tsmiResponder_Click(object sender, EventArgs e)
        {
            new frmResponder(UserID, IsAdmin, SLID).ShowDialog();
        }

        private void tsmiAboutUs_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();
        }

        /// <summary>
        /// Password change is keyed by UserID, which UserInfo set at startup.
        /// </summary>
        private void tsmiChangePass_Click(object sender, EventArgs e)
        {
            new frmChangePassword(UserID).ShowDialog();
        }

        #endregion

        #region متدهاي محاسباتي

        /// <summary>
        /// Looks up the logged-in user by the trimmed name in tslbUserName and fills the full-name
        /// label, UserID and SLID. Only the first returned row is read; if the procedure returns
        /// none, reading the columns throws InvalidOperationException and the constructor fails.
        /// </summary>
        public void UserInfo()
        {
            var Con = new SqlConnection();
            Con.ConnectionString = ConnectionSELDAREL;
            Con.Open();
            var Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_GetInfoUser";
            Cmd.Parameters.AddWithValue("@UserName", tslbUserName.Text.Trim());
            SqlDataReader Dr = Cmd.ExecuteReader();
            Dr.Read();
            // Shows first and last name joined by one space, each trimmed.
            tslbName.Text = Dr["FirstName"].ToString().Trim() + " " + Dr["LastName"].ToString().Trim();
            // User_ID must be text that Guid.Parse accepts, and SL_ID on the next line must parse
            // as an int.
            UserID = Guid.Parse(Dr["User_ID"].ToString().Trim());
            SLID = int.Parse(Dr["SL_ID"].ToString().Trim());
            Dr.Close();
            Con.Close();
        }

        /// <summary>
        /// Reads IntervalNumber, the poll period in seconds, from the first row of
        /// SP_CheckIntervalNumber; it is read once at startup, so a changed value applies only to
        /// later logins.
        /// </summary>
        public void CheckIntervalNumber()
        {
            var Con = new SqlConnection();
            Con.ConnectionString = ConnectionSELDAREL;
            Con.Open();
            var Cmd = new SqlCommand();
            Cmd.Connection = Con;
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.CommandText = "SP_CheckIntervalNumber";
            SqlDataReader Dr = Cmd.ExecuteReader();
            Dr.Read();
            Interval = int.Parse(Dr["IntervalNumber"].ToString().Trim());
            Dr.Close();
            Con.Close();
        }

        /// <summary>
        /// Enables items by role. With IsAdmin equal to 1, every listed button and menu item is
        /// turned on. Otherwise each row from SP_Access_Level_UsersForExe names one item in
        /// SourceNameEnglish, compared case-sensitively with the control's Name. A match enables
        /// that item, an unknown name is ignored and duplicates are harmless. Nothing is disabled
        /// here, so the result rests on InitializeComponent having disabled the items first.
        /// </summary>
        private void Access_Level_Users()
        {
            if (IsAdmin == 1)
            {
                tsbtnAddFile.Enabled = true;
                tsbtnBack.Enabled = true;
                tsbtnCirculationWork.Enabled = true;
                tsBtnComments.Enabled = true;
                tsbtnRefresh.Enabled = true;
                tsbtnRevoke.Enabled = true;
                tsbtnSend.Enabled = true;
                tsbtnSendToArchiveRequest.Enabled = true;
                tsbtnViewFile.Enabled = true;
                tsmiAboutUs.Enabled = true;
                tsmiChangePass.Enabled = true;
                tsmiEditCheckListEng.Enabled = true;
                tsmiExportCheckList.Enabled = true;
                tsmiHelp.Enabled = true;
                tsmiHistoryParaph.Enabled = true;
                tsmiInsertCheckListEng.Enabled = true;
                tsmiInsertCheckListShahr.Enabled = true;
                tsmiNewRequest.Enabled = true;
                tsmiParaph.Enabled = true;
                tsmiResponder.Enabled = true;
                tsmiUserNote.Enabled = true;
                tsmiUserPerformance.Enabled = true;
                tsmiUsers.Enabled = true;
                tsmiViewNote.Enabled = true;
                // tsmiReport is not disabled in InitializeComponent, so this line leaves it as it
                // was; its child tsmiReportForNezam is the item that actually changes.
                this.tsmiReport.Enabled = true;
                this.tsmiReportForNezam.Enabled = true;
            }
            else
            {
                // Non-admin path: each row's SourceNameEnglish is compared with one control name
                // per branch, and because the names are distinct, at most one branch applies per
                // row.
                var ConAccess = new SqlConnection();
                ConAccess.ConnectionString = ConnectionSELDAREL;
                ConAccess.Open();
                var CmdAccess = new SqlCommand();
                CmdAccess.Connection = ConAccess;
                CmdAccess.CommandType = CommandType.StoredProcedure;
                CmdAccess.CommandText = "SP_Access_Level_UsersForExe";
                CmdAccess.Parameters.AddWithValue("@User_ID", UserID);
                var DrAccess = CmdAccess.ExecuteReader();
                while (DrAccess.Read())
                {
                    // Name is the string the designer assigned, equal to the field name, so stored
                    // names must match these identifiers exactly, e.g. "tsbtnAddFile".
                    if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnAddFile.Name.ToString())
                    {
                        tsbtnAddFile.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnBack.Name.ToString())
                    {
                        tsbtnBack.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnCirculationWork.Name.ToString())
                    {
                        tsbtnCirculationWork.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsBtnComments.Name.ToString())
                    {
                        tsBtnComments.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnRefresh.Name.ToString())
                    {
                        tsbtnRefresh.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnRevoke.Name.ToString())
                    {
                        tsbtnRevoke.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnSend.Name.ToString())
                    {
                        tsbtnSend.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnSendToArchiveRequest.Name.ToString()
                        )
                    {
                        tsbtnSendToArchiveRequest.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsbtnViewFile.Name.ToString())
                    {
                        tsbtnViewFile.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiAboutUs.Name.ToString())
                    {
                        tsmiAboutUs.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiChangePass.Name.ToString())
                    {
                        tsmiChangePass.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiEditCheckListEng.Name.ToString())
                    {
                        tsmiEditCheckListEng.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiExportCheckList.Name.ToString())
                    {
                        tsmiExportCheckList.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiHelp.Name.ToString())
                    {
                        tsmiHelp.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiHistoryParaph.Name.ToString())
                    {
                        tsmiHistoryParaph.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiInsertCheckListEng.Name.ToString())
                    {
                        tsmiInsertCheckListEng.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiInsertCheckListShahr.Name.ToString())
                    {
                        tsmiInsertCheckListShahr.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiNewRequest.Name.ToString())
                    {
                        tsmiNewRequest.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiParaph.Name.ToString())
                    {
                        tsmiParaph.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiResponder.Name.ToString())
                    {
                        tsmiResponder.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiUserNote.Name.ToString())
                    {
                        tsmiUserNote.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiUserPerformance.Name.ToString())
                    {
                        tsmiUserPerformance.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiUsers.Name.ToString())
                    {
                        tsmiUsers.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiViewNote.Name.ToString())
                    {
                        tsmiViewNote.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiReport.Name.ToString())
                    {
                        this.tsmiReport.Enabled = true;
                    }
                    else if (DrAccess["SourceNameEnglish"].ToString().Trim() == tsmiReportForNezam.Name.ToString())
                    {
                        this.tsmiReportForNezam.Enabled = true;
                    }
                }
                DrAccess.Close();
                ConAccess.Close();
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh DataTable: every request for admins via
        /// SP_InitListRequestByAdmin, otherwise the rows for this SL_ID. Clearing DataSource first
        /// drops the old binding before the new table is attached. The row count is then written to
        /// tslbCountReq, the value the poll in tslbTime_TextChanged compares against.
        /// </summary>
        private void InitialRequests()
        {
            // The designer adds one bottom summary row counting RequestNo, so index 0 exists; this
            // keeps it pinned at the bottom across reloads.
            dgvRequest.MasterView.SummaryRows[0].PinPosition = PinnedRowPosition.Bottom;
            if (IsAdmin == 1)
            {
                this.dgvRequest.DataSource = null;
                var ConAdmin = new SqlConnection();
                ConAdmin.ConnectionString = ConnectionSELDAREL;
                ConAdmin.Open();
                var CmdAdmin = new SqlCommand();
                CmdAdmin.Connection = ConAdmin;
                CmdAdmin.CommandType = CommandType.StoredProcedure;
                CmdAdmin.CommandText = "SP_InitListRequestByAdmin";
                var AdAdmin = new SqlDataAdapter(CmdAdmin);
                var DtAdmin = new DataTable();
                // Fill runs on the already open connection and leaves it open, so the explicit
                // Close is what releases it.
                AdAdmin.Fill(DtAdmin);
                ConAdmin.Close();
                // With AutoGenerateColumns off, only result columns whose names match the designer
                // FieldName values are shown; any others are ignored.
                this.dgvRequest.DataSource = DtAdmin;
                // The count shown, and used as the poll baseline, is the grid's row count after
                // binding rather than a value sent by the server.
                tslbCountReq.Text = dgvRequest.RowCount.ToString().Trim();
            }
            else
            {
                this.dgvRequest.DataSource = null;
                var ConNoAdmin = new SqlConnection();
                ConNoAdmin.ConnectionString = ConnectionSELDAREL;
                ConNoAdmin.Open();
                var CmdNoAdmin = new SqlCommand();
                CmdNoAdmin.Connection = ConNoAdmin;
                CmdNoAdmin.CommandType = CommandType.StoredProcedure;
                CmdNoAdmin.CommandText = "SP_InitListRequestBySLID";
                // Same SLID the non-admin poll sends, so the grid count and the polled count share
                // one scope.
                CmdNoAdmin.Parameters.AddWithValue("@SL_ID", SLID);
                var AdNoAdmin = new SqlDataAdapter(CmdNoAdmin);
                var DtNoAdmin = new DataTable();
                AdNoAdmin.Fill(DtNoAdmin);
                ConNoAdmin.Close();
                this.dgvRequest.DataSource = DtNoAdmin;
                tslbCountReq.Text = dgvRequest.RowCount.ToString().Trim();
            }
        }

        #endregion

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Asks SP_CanInsertCheckListEngForExe whether the row's step allows editing and passes the
        /// answer as a bool. The checklist form opens either way, together with the IP and host
        /// name shown in the status bar.
        /// </summary>
        private void tsmiInsertCheckListEng_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت ورود چک ليست انتخاب نشده است", "توجه");
            }
            else
            {
                var RequestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var StepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var NosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var Can_Edit = 0;
                bool CanEdit;
                var CON = new SqlConnection();
                CON.ConnectionString = ConnectionSELDAREL;
                CON.Open();
                var CMD = new SqlCommand();
                CMD.Connection = CON;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "SP_CanInsertCheckListEngForExe";
                CMD.Parameters.AddWithValue("@StepOrder", StepOrder);
                SqlDataReader DR = CMD.ExecuteReader();
                DR.Read();
                Can_Edit = int.Parse(DR["Can_Edit"].ToString());
                DR.Close();
                // Only 0 maps to false; any other value, e.g. 2, maps to true.
                if (Can_Edit == 0) CanEdit = false; else CanEdit = true;
                CON.Close();
                new frmInsertCheckListEng(RequestNo, NosaziCode, StepOrder, tslbIP.Text.Trim(), tsHostName.Text.Trim(),
                                          CanEdit).ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern as the insert handler, but the flag comes from SP_CanEditCheckListEngForExe
        /// and the form opened is frmViewCheckListEng.
        /// </summary>
        private void tsmiEditCheckListEng_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت ورود چک ليست انتخاب نشده است", "توجه");
            }
            else
            {
                var RequestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var StepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var NosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var Can_Edit = 0;
                bool CanEdit;
                var CON = new SqlConnection();
                CON.ConnectionString = ConnectionSELDAREL;
                CON.Open();
                var CMD = new SqlCommand();
                CMD.Connection = CON;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "SP_CanEditCheckListEngForExe";
                CMD.Parameters.AddWithValue("@StepOrder", StepOrder);
                SqlDataReader DR = CMD.ExecuteReader();
                DR.Read();
                Can_Edit = int.Parse(DR["Can_Edit"].ToString());
                DR.Close();
                if (Can_Edit == 0) CanEdit = false; else CanEdit = true;
                CON.Close();
                new frmViewCheckListEng(RequestNo, NosaziCode, StepOrder, tslbIP.Text.Trim(), tsHostName.Text.Trim(),
                                        CanEdit).ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern for the other checklist, using SP_CanInsertCheckListShahrForExe and
        /// frmInsertCheckListShahr.
        /// </summary>
        private void tsmiInsertCheckListShahr_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت ورود چک ليست انتخاب نشده است", "توجه");
            }
            else
            {
                int requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                int stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var nosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var Can_Edit = 0;
                bool CanEdit;
                var CON = new SqlConnection();
                CON.ConnectionString = ConnectionSELDAREL;
                CON.Open();
                var CMD = new SqlCommand();
                CMD.Connection = CON;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "SP_CanInsertCheckListShahrForExe";
                CMD.Parameters.AddWithValue("@StepOrder", stepOrder);
                SqlDataReader DR = CMD.ExecuteReader();
                DR.Read();
                Can_Edit = int.Parse(DR["Can_Edit"].ToString());
                DR.Close();
                if (Can_Edit == 0) CanEdit = false; else CanEdit = true;
                CON.Close();
                new frmInsertCheckListShahr(requestNo, nosaziCode, stepOrder, tslbIP.Text.Trim(), tsHostName.Text.Trim(),
                                            CanEdit).ShowDialog();
            }
        }

        /// <summary>
        /// The flag comes from SP_CanExportCheckListForExe and the form opens regardless; arguments
        /// go in step-before-NosaziCode order, the reverse of the checklist forms.
        /// </summary>
        private void tsmiExportCheckList_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت خروجي چک ليست انتخاب نشده است", "توجه");
            }
            else
            {
                int requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var nosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var Can_Edit = 0;
                bool CanEdit;
                var CON = new SqlConnection();
                CON.ConnectionString = ConnectionSELDAREL;
                CON.Open();
                var CMD = new SqlCommand();
                CMD.Connection = CON;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "SP_CanExportCheckListForExe";
                CMD.Parameters.AddWithValue("@StepOrder", stepOrder);
                SqlDataReader DR = CMD.ExecuteReader();
                DR.Read();
                Can_Edit = int.Parse(DR["Can_Edit"].ToString());
                DR.Close();
                if (Can_Edit == 0) CanEdit = false; else CanEdit = true;
                CON.Close();
                new frmExportCheckList(requestNo, stepOrder, nosaziCode, CanEdit).ShowDialog();
            }
        }

        /// <summary>
        /// The flag comes from SP_CanEditForParaphForExe; frmParaph receives UserID instead of the
        /// IP and host name the checklist forms get.
        /// </summary>
        private void tsmiParaph_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت ثبت پاراف انتخاب نشده است", "توجه");
            }
            else
            {
                int requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                var stepOrder = int.Parse(dgvRequest.SelectedRows[0].Cells[12].Value.ToString().Trim());
                var nosaziCode = dgvRequest.SelectedRows[0].Cells[4].Value.ToString().Trim();
                var Can_Edit = 0;
                bool CanEdit = false;
                var CON = new SqlConnection();
                CON.ConnectionString = ConnectionSELDAREL;
                CON.Open();
                var CMD = new SqlCommand();
                CMD.Connection = CON;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "SP_CanEditForParaphForExe";
                CMD.Parameters.AddWithValue("@StepOrder", stepOrder);
                var DR = CMD.ExecuteReader();
                DR.Read();
                Can_Edit = int.Parse(DR["Can_Edit"].ToString());
                DR.Close();
                if (Can_Edit == 0) CanEdit = false; else CanEdit = true;
                CON.Close();
                new frmParaph(requestNo, nosaziCode, UserID, CanEdit).ShowDialog();
            }
        }

        /// <summary>
        /// Opens the history for the selected request number without any step check.
        /// </summary>
        private void tsmiHistoryParaph_Click(object sender, EventArgs e)
        {
            if (dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستی جهت مشاهده تاریخچه پاراف انتخاب نشده است", "توجه");
            }
            else
            {
                var requestNo = int.Parse(dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim());
                new frmParaphHistory(requestNo).ShowDialog();
            }
        }

        /// <summary>
        /// Delegates to ShowHelpFile, which reads the PDF from the database again on every click.
        /// </summary>
        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelpFile();
        }

        /// <summary>
        /// Writes the help PDF stored in the database to a randomly named file in TempFolder and
        /// opens it with the program the system associates with .pdf. If the folder is missing it
        /// is created; otherwise it is emptied first. Both branches then run the same fetch, write
        /// and launch steps.
        /// </summary>
        private void ShowHelpFile()
        {
            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
                var random = new Random();
                var randomNumber = random.Next();
                // The name is tmp plus a non-negative random int, e.g. with TempFolder C:\Temp and
                // 123456 the path is C:\Temp\tmp123456.pdf.
                var fileURL = TempFolder + "\\tmp" + randomNumber.ToString().Trim() + ".pdf";
                byte[] buffer;
                var ConView = new SqlConnection();
                ConView.ConnectionString = ConnectionSELDAREL;
                ConView.Open();
                var CmdView = new SqlCommand();
                CmdView.Connection = ConView;
                CmdView.CommandType = CommandType.StoredProcedure;
                CmdView.CommandText = "SP_ShowHelpFileForExe";
                // The procedure must return a single binary value; the cast to byte[] throws if it
                // returns DBNull.
                buffer = (byte[]) CmdView.ExecuteScalar();
                ConView.Close();
                var ws = new FileStream(fileURL, FileMode.OpenOrCreate, FileAccess.Write);
                ws.Write(buffer, 0, buffer.Length);
                ws.Flush();
                ws.Close();
                // Process.Start on a document path launches the associated viewer through the
                // shell and returns without waiting for it.
                Process.Start(fileURL);
            }
            else
            {
                // Every file in TempFolder is deleted, not only earlier help copies, so the folder
                // must hold nothing else. A copy still open in a viewer stays; the new copy takes
                // another name.
                foreach (string file in Directory.GetFiles(TempFolder))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (IOException)
                    {
                    }
                }
                var random = new Random();
                var randomNumber = random.Next();
                var fileURL = TempFolder + "\\tmp" + randomNumber.ToString().Trim() + ".pdf";
                byte[] buffer;
                var ConView = new SqlConnection();
                ConView.ConnectionString = ConnectionSELDAREL;
                ConView.Open();
                var CmdView = new SqlCommand();
                CmdView.Connection = ConView;
                CmdView.CommandType = CommandType.StoredProcedure;
                CmdView.CommandText = "SP_ShowHelpFileForExe";
                buffer = (byte[]) CmdView.ExecuteScalar();
                ConView.Close();

                var ws = new FileStream(fileURL, FileMode.OpenOrCreate, FileAccess.Write);
                ws.Write(buffer, 0, buffer.Length);
                ws.Flush();
                ws.Close();

                Process.Start(fileURL);
            }
        }

        /// <summary>
        /// Passes the login name, SL_ID and admin flag; nothing is reloaded afterwards.
        /// </summary>
        private void tsmiUserPerformance_Click(object sender, EventArgs e)
        {
            new frmUserPerformance(tslbUserName.Text.Trim(), SLID, IsAdmin).ShowDialog();
        }

        private void tsmiUserNote_Click(object sender, EventArgs e)
        {
            // Opens the note form with Guid.Empty as its first argument and false as its last,
            // along with the user's ID and login name.
            new frmNewNote(Guid.Empty, UserID, tslbUserName.Text.Trim(), false).ShowDialog();
        }

        private void tsmiViewNote_Click(object sender, EventArgs e)
        {
            new frmViewNotes(UserID, tslbUserName.Text.ToString().Trim()).ShowDialog();
        }

        /// <summary>
        /// Runs for each cell as the grid paints it. Column 4 (NosaziCode) is forced left-to-right
        /// inside the right-to-left form. Telerik reuses cell elements while scrolling, so the
        /// other columns clear the local value; without that, a recycled element would keep the
        /// left-to-right setting in another column.
        /// </summary>
        private void dgvRequest_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                //left-to-right
                e.CellElement.RightToLeft = false;
            }
                // تنظیم کردن ستون های دیگر از راست به چپ
            else
            {
                //return default 
                e.CellElement.ResetValue(RadElement.RightToLeftProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        private void tsmiUsers_Click(object sender, EventArgs e)
        {
            new frmUsers().ShowDialog();
        }

        private void tsmiReportForNezam_Click(object sender, EventArgs e)
        {
            new frmReportForNezam().ShowDialog();
        }

        /// <summary>
        /// Colors cell 13 (Step_Title_SL_Title) of each row with the Tbl_ColorStep color for the
        /// row's step, using the shared CmdMain. The rule depends on whether
        /// Tbl_CirculationWorkFlow holds a row for the request at step 2 with SendStatus 1. If it
        /// does, any step with a color gets it; if not, step 2 stays uncolored. For example a
        /// request at step 2 without such a row keeps the default look, while one at step 5 is
        /// colored either way.
        /// </summary>
        private void InitialColors()
        {
            int StepOrder, RequestNo;
            for (int i = 0; i < dgvRequest.RowCount; i++)
            {
                StepOrder = int.Parse(dgvRequest.Rows[i].Cells[12].Value.ToString().Trim());
                RequestNo = int.Parse(dgvRequest.Rows[i].Cells[0].Value.ToString().Trim());
                // Parameters are cleared and re-added for each row, so every query in the loop
                // sees this row's RequestNo and StepOrder.
                CmdMain.Parameters.Clear();
                CmdMain.Parameters.AddWithValue("@RequestNo", RequestNo);
                CmdMain.Parameters.AddWithValue("@StepOrder", StepOrder);
                CmdMain.CommandText =
                    "Select Count(*) From Tbl_CirculationWorkFlow Where RequestNo=@RequestNo And StepOrder=2 And SendStatus=1";
                // Nonzero when the request has a step-2 row with SendStatus 1.
                if ((int) CmdMain.ExecuteScalar() != 0)
                {
                    CmdMain.CommandText = "Select Count(*) From Tbl_ColorStep Where StepOrder=@StepOrder";
                    if ((int) CmdMain.ExecuteScalar() != 0)
                    {
                        CmdMain.CommandText = "Select StepHexColor From Tbl_ColorStep Where StepOrder=@StepOrder";
                        var DR = CmdMain.ExecuteReader();
                        DR.Read();
                        // FromHtml parses HTML color text such as "#FF0000" or a color name; the
                        // reader is closed right after so the command can run again for the next
                        // row.
                        var HexColor = ColorTranslator.FromHtml(DR["StepHexColor"].ToString());
                        DR.Close();
                        // CustomizeFill with equal BackColor and BackColor2 gives a solid fill in
                        // that one color.
                        dgvRequest.Rows[i].Cells[13].Style.CustomizeFill = true;
                        dgvRequest.Rows[i].Cells[13].Style.BackColor = HexColor;
                        dgvRequest.Rows[i].Cells[13].Style.BackColor2 = HexColor;
                    }
                }
                else
                {
                    CmdMain.CommandText =
                        "Select Count(*) From Tbl_ColorStep Where StepOrder!=2 And StepOrder=@StepOrder";
                    if ((int) CmdMain.ExecuteScalar() != 0)
                    {
                        CmdMain.CommandText = "Select StepHexColor From Tbl_ColorStep Where StepOrder=@StepOrder";
                        var DR = CmdMain.ExecuteReader();
                        DR.Read();
                        var HexColor = ColorTranslator.FromHtml(DR["StepHexColor"].ToString());
                        DR.Close();
                        dgvRequest.Rows[i].Cells[13].Style.CustomizeFill = true;
                        dgvRequest.Rows[i].Cells[13].Style.BackColor = HexColor;
                        dgvRequest.Rows[i].Cells[13].Style.BackColor2 = HexColor;
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server for the date on every read through SP_ShamsiCurrentDate and returns it
        /// trimmed; the constructor reads it once for the date label. If the procedure yields no
        /// row or a NULL, the cast or the Trim throws.
        /// </summary>
        private string ShamsiCurrentDate
        {
            get
            {
                string sDate = string.Empty;
                var Con = new SqlConnection();
                Con.ConnectionString = ConnectionSELDAREL;
                Con.Open();
                var Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_ShamsiCurrentDate";
                sDate = (string) Cmd.ExecuteScalar();
                Con.Close();
                return sDate.Trim();
            }
        }

        /// <summary>
        /// Reads the server time as text from SP_GetTimeFromServer on every access and trims it;
        /// the clock label itself is filled by timer1_Tick from SP_SELECTGETDATE instead.
        /// </summary>
        private string GetTimeFromServer
        {
            get
            {
                string sTime = string.Empty;
                var Con = new SqlConnection();
                Con.ConnectionString = ConnectionSELDAREL;
                Con.Open();
                var Cmd = new SqlCommand();
                Cmd.Connection = Con;
                Cmd.CommandType = CommandType.StoredProcedure;
                Cmd.CommandText = "SP_GetTimeFromServer";
                sTime = (string) Cmd.ExecuteScalar();
                Con.Close();
                return sTime.Trim();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// timer1 and notifyIcon1 were created with this components container in
        /// InitializeComponent, so disposing it stops the timer and removes the tray icon along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every item Access_Level_Users handles, except tsmiReport, starts
        /// disabled, so that method alone decides what is usable. The grid's sixteen columns are
        /// declared with AutoGenerateColumns off, and their order fixes the cell indices the
        /// handlers read. It also starts timer1 at 1000 ms, wires tslbTime's TextChanged to the
        /// poll, and adds a bottom summary row counting RequestNo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(frmMain));
            var gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn14 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
            var gridViewTextBoxColumn16 = new GridViewTextBoxColumn();
            var gridViewSummaryItem1 = new GridViewSummaryItem();
            var tableViewDefinition1 = new TableViewDefinition();
            this.menuStrip1 = new MenuStrip();
            this.ثبتدرخواستToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiNewRequest = new ToolStripMenuItem();
            this.کارتابلپاسخگوToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiResponder = new ToolStripMenuItem();
            this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiInsertCheckListEng = new ToolStripMenuItem();
            this.tsmiEditCheckListEng = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tsmiInsertCheckListShahr = new ToolStripMenuItem();
            this.tsmiExportCheckList = new ToolStripMenuItem();
            this.پارافToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiParaph = new ToolStripMenuItem();
            this.tsmiHistoryParaph = new ToolStripMenuItem();
            this.کاربرانToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiChangePass = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.tsmiUserPerformance = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.tsmiUserNote = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.tsmiViewNote = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.tsmiUsers = new ToolStripMenuItem();
            this.tsmiReport = new ToolStripMenuItem();
            this.tsmiReportForNezam = new ToolStripMenuItem();
            this.tsmiHelp = new ToolStripMenuItem();
            this.tsmiAboutUs = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tslbUserName = new ToolStripLabel();
            this.tslbName = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tslbDate = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel5 = new ToolStripLabel();
            this.tslbTime = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tslbIP = new ToolStripLabel();
            this.tsHostName = new ToolStripLabel();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.tslbCountReq = new ToolStripLabel();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.ProgressBar1 = new ToolStripProgressBar();
            this.toolStrip2 = new ToolStrip();
            this.tsbtnRefresh = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbtnAddFile = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbtnViewFile = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsbtnSend = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.tsbtnBack = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tsBtnComments = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tsbtnCirculationWork = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.tsbtnRevoke = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.tsbtnSendToArchiveRequest = new ToolStripButton();
            this.timer1 = new Timer(this.components);
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.backgroundWorker1 = new BackgroundWorker();
            this.dgvRequest = new RadGridView();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize) (this.dgvRequest)).BeginInit();
            ((ISupportInitialize) (this.dgvRequest.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
                                               {
                                                   this.ثبتدرخواستToolStripMenuItem,
                                                   this.کارتابلپاسخگوToolStripMenuItem,
                                                   this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem,
                                                   this.پارافToolStripMenuItem,
                                                   this.کاربرانToolStripMenuItem,
                                                   this.tsmiReport,
                                                   this.tsmiHelp,
                                                   this.tsmiAboutUs
                                               });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ثبتدرخواستToolStripMenuItem
            // 
            this.ثبتدرخواستToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.tsmiNewRequest});
            this.ثبتدرخواستToolStripMenuItem.Name = "ثبتدرخواستToolStripMenuItem";
            this.ثبتدرخواستToolStripMenuItem.Size = new Size(68, 20);
            this.ثبتدرخواستToolStripMenuItem.Text = "درخواست";
            // 
            // tsmiNewRequest
            // 
            this.tsmiNewRequest.Enabled = false;
            this.tsmiNewRequest.Image = ((Image) (resources.GetObject("tsmiNewRequest.Image")));
            this.tsmiNewRequest.Name = "tsmiNewRequest";
            this.tsmiNewRequest.ShortcutKeys = Keys.Insert;
            this.tsmiNewRequest.Size = new Size(168, 22);
            this.tsmiNewRequest.Text = "ثبت درخواست";
            this.tsmiNewRequest.Click += new EventHandler(this.tsmiNewRequest_Click);
            // 
            // کارتابلپاسخگوToolStripMenuItem
            // 
            this.کارتابلپاسخگوToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.tsmiResponder});
            this.کارتابلپاسخگوToolStripMenuItem.Name = "کارتابلپاسخگوToolStripMenuItem";
            this.کارتابلپاسخگوToolStripMenuItem.Size = new Size(94, 20);
            this.کارتابلپاسخگوToolStripMenuItem.Text = "کارتابل پاسخگو";
            // 
            // tsmiResponder
            // 
            this.tsmiResponder.Enabled = false;
            this.tsmiResponder.Image = ((Image) (resources.GetObject("tsmiResponder.Image")));
            this.tsmiResponder.Name = "tsmiResponder";
            this.tsmiResponder.ShortcutKeys = ((Keys) ((Keys.Alt | Keys.S)));
            this.tsmiResponder.Size = new Size(149, 22);
            this.tsmiResponder.Text = "پاسخگو";
            this.tsmiResponder.Click += new EventHandler(this.tsmiResponder_Click);
            // 
            // چکليستالزاماتطراحيساختمانعموميToolStripMenuItem
            // 
            this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                                              {
                                                                                                  this.tsmiInsertCheckListEng,
                                                                                                  this.tsmiEditCheckListEng,
                                                                                                  this.toolStripMenuItem1,
                                                                                                  this.tsmiInsertCheckListShahr,
                                                                                                  this.tsmiExportCheckList
                                                                                              });
            this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem.Name = "چکليستالزاماتطراحيساختمانعموميToolStripMenuItem";
            this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem.Size = new Size(244, 20);
            this.چکليستالزاماتطراحيساختمانعموميToolStripMenuItem.Text = "چک ليست الزامات طراحي ساختمان عمومي";
            // 
            // tsmiInsertCheckListEng
            // 
            this.tsmiInsertCheckListEng.Enabled = false;
            this.tsmiInsertCheckListEng.Image = ((Image) (resources.GetObject("tsmiInsertCheckListEng.Image")));
            this.tsmiInsertCheckListEng.Name = "tsmiInsertCheckListEng";
            this.tsmiInsertCheckListEng.Size = new Size(282, 22);
            this.tsmiInsertCheckListEng.Text = "تکميل فرم چک ليست دفتر مهندسي";
            this.tsmiInsertCheckListEng.Click += new EventHandler(this.tsmiInsertCheckListEng_Click);
            // 
            // tsmiEditCheckListEng
            // 
            this.tsmiEditCheckListEng.Enabled = false;
            this.tsmiEditCheckListEng.Image = ((Image) (resources.GetObject("tsmiEditCheckListEng.Image")));
            this.tsmiEditCheckListEng.Name = "tsmiEditCheckListEng";
            this.tsmiEditCheckListEng.Size = new Size(282, 22);
            this.tsmiEditCheckListEng.Text = "ويرايش فرم چک ليست دفتر مهندسي";
            this.tsmiEditCheckListEng.Click += new EventHandler(this.tsmiEditCheckListEng_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(279, 6);
            // 
            // tsmiInsertCheckListShahr
            // 
            this.tsmiInsertCheckListShahr.Enabled = false;
            this.tsmiInsertCheckListShahr.Image = ((Image) (resources.GetObject("tsmiInsertCheckListShahr.Image")));
            this.tsmiInsertCheckListShahr.Name = "tsmiInsertCheckListShahr";
            this.tsmiInsertCheckListShahr.Size = new Size(282, 22);
            this.tsmiInsertCheckListShahr.Text = "تکميل و ويرايش فرم چک ليست شهرداري";
            this.tsmiInsertCheckListShahr.Click += new EventHandler(this.tsmiInsertCheckListShahr_Click);
            // 
            // tsmiExportCheckList
            // 
            this.tsmiExportCheckList.Enabled = false;
            this.tsmiExportCheckList.Image = ((Image) (resources.GetObject("tsmiExportCheckList.Image")));
            this.tsmiExportCheckList.Name = "tsmiExportCheckList";
            this.tsmiExportCheckList.Size = new Size(282, 22);
            this.tsmiExportCheckList.Text = "خروجی چک ليست";
            this.tsmiExportCheckList.Click += new EventHandler(this.tsmiExportCheckList_Click);
            // 
            // پارافToolStripMenuItem
            // 
            this.پارافToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                  {
                                                                      this.tsmiParaph,
                                                                      this.tsmiHistoryParaph
                                                                  });
            this.پارافToolStripMenuItem.Name = "پارافToolStripMenuItem";
            this.پارافToolStripMenuItem.Size = new Size(127, 20);
            this.پارافToolStripMenuItem.Text = "شهرداری پاراف نقشه";
            // 
            // tsmiParaph
            // 
            this.tsmiParaph.Enabled = false;
            this.tsmiParaph.Image = ((Image) (resources.GetObject("tsmiParaph.Image")));
            this.tsmiParaph.Name = "tsmiParaph";
            this.tsmiParaph.Size = new Size(155, 22);
            this.tsmiParaph.Text = "پاراف نقشه";
            this.tsmiParaph.Click += new EventHandler(this.tsmiParaph_Click);
            // 
            // tsmiHistoryParaph
            // 
            this.tsmiHistoryParaph.Enabled = false;
            this.tsmiHistoryParaph.Image = ((Image) (resources.GetObject("tsmiHistoryParaph.Image")));
            this.tsmiHistoryParaph.Name = "tsmiHistoryParaph";
            this.tsmiHistoryParaph.Size = new Size(155, 22);
            this.tsmiHistoryParaph.Text = "تاريخچه پاراف ها";
            this.tsmiHistoryParaph.Click += new EventHandler(this.tsmiHistoryParaph_Click);
            // 
            // کاربرانToolStripMenuItem
            // 
            this.کاربرانToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                    {
                                                                        this.tsmiChangePass,
                                                                        this.toolStripMenuItem2,
                                                                        this.tsmiUserPerformance,
                                                                        this.toolStripMenuItem3,
                                                                        this.tsmiUserNote,
                                                                        this.toolStripMenuItem4,
                                                                        this.tsmiViewNote,
                                                                        this.toolStripMenuItem5,
                                                                        this.tsmiUsers
                                                                    });
            this.کاربرانToolStripMenuItem.Name = "کاربرانToolStripMenuItem";
            this.کاربرانToolStripMenuItem.Size = new Size(52, 20);
            this.کاربرانToolStripMenuItem.Text = "کاربران";
            // 
            // tsmiChangePass
            // 
            this.tsmiChangePass.Enabled = false;
            this.tsmiChangePass.Image = ((Image) (resources.GetObject("tsmiChangePass.Image")));
            this.tsmiChangePass.Name = "tsmiChangePass";
            this.tsmiChangePass.ShortcutKeys = ((Keys) ((Keys.Alt | Keys.P)));
            this.tsmiChangePass.Size = new Size(233, 22);
            this.tsmiChangePass.Text = "تغییر کلمه عبور";
            this.tsmiChangePass.Click += new EventHandler(this.tsmiChangePass_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(230, 6);
            // 
            // tsmiUserPerformance
            // 
            this.tsmiUserPerformance.Enabled = false;
            this.tsmiUserPerformance.Image = ((Image) (resources.GetObject("tsmiUserPerformance.Image")));
            this.tsmiUserPerformance.Name = "tsmiUserPerformance";
            this.tsmiUserPerformance.ShortcutKeys = Keys.F8;
            this.tsmiUserPerformance.Size = new Size(233, 22);
            this.tsmiUserPerformance.Text = "عملکرد من";
            this.tsmiUserPerformance.Click += new EventHandler(this.tsmiUserPerformance_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(230, 6);
            // 
            // tsmiUserNote
            // 
            this.tsmiUserNote.Enabled = false;
            this.tsmiUserNote.Image = ((Image) (resources.GetObject("tsmiUserNote.Image")));
            this.tsmiUserNote.Name = "tsmiUserNote";
            this.tsmiUserNote.ShortcutKeys = Keys.F9;
            this.tsmiUserNote.Size = new Size(233, 22);
            this.tsmiUserNote.Text = "ثبت توضيحات پيش فرض من";
            this.tsmiUserNote.Click += new EventHandler(this.tsmiUserNote_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(230, 6);
            // 
            // tsmiViewNote
            // 
            this.tsmiViewNote.Enabled = false;
            this.tsmiViewNote.Image = ((Image) (resources.GetObject("tsmiViewNote.Image")));
            this.tsmiViewNote.Name = "tsmiViewNote";
            this.tsmiViewNote.ShortcutKeys = Keys.F10;
            this.tsmiViewNote.Size = new Size(233, 22);
            this.tsmiViewNote.Text = "مشاهده توضيحات من";
            this.tsmiViewNote.Click += new EventHandler(this.tsmiViewNote_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(230, 6);
            // 
            // tsmiUsers
            // 
            this.tsmiUsers.Enabled = false;
            this.tsmiUsers.Image = ((Image) (resources.GetObject("tsmiUsers.Image")));
            this.tsmiUsers.Name = "tsmiUsers";
            this.tsmiUsers.Size = new Size(233, 22);
            this.tsmiUsers.Text = "کاربران";
            this.tsmiUsers.Click += new EventHandler(this.tsmiUsers_Click);
            // 
            // tsmiReport
            // 
            this.tsmiReport.DropDownItems.AddRange(new ToolStripItem[] {this.tsmiReportForNezam});
            this.tsmiReport.Name = "tsmiReport";
            this.tsmiReport.Size = new Size(52, 20);
            this.tsmiReport.Text = "گزارش";
            // 
            // tsmiReportForNezam
            // 
            this.tsmiReportForNezam.Enabled = false;
            this.tsmiReportForNezam.Image = ((Image) (resources.GetObject("tsmiReportForNezam.Image")));
            this.tsmiReportForNezam.Name = "tsmiReportForNezam";
            this.tsmiReportForNezam.Size = new Size(237, 22);
            this.tsmiReportForNezam.Text = "گزارش دفاتر برای نظام مهندسي";
            this.tsmiReportForNezam.Click += new EventHandler(this.tsmiReportForNezam_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Enabled = false;
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new Size(49, 20);
            this.tsmiHelp.Text = "راهنما";
            this.tsmiHelp.Click += new EventHandler(this.tsmiHelp_Click);
            // 
            // tsmiAboutUs
            // 
            this.tsmiAboutUs.Enabled = false;
            this.tsmiAboutUs.Name = "tsmiAboutUs";
            this.tsmiAboutUs.Size = new Size(60, 20);
            this.tsmiAboutUs.Text = "درباره ما";
            this.tsmiAboutUs.Click += new EventHandler(this.tsmiAboutUs_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Bottom;
            this.toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
                                               {
                                                   this.toolStripLabel1,
                                                   this.tslbUserName,
                                                   this.tslbName,
                                                   this.toolStripSeparator1,
                                                   this.toolStripLabel3,
                                                   this.tslbDate,
                                                   this.toolStripSeparator2,
                                                   this.toolStripLabel5,
                                                   this.tslbTime,
                                                   this.toolStripSeparator3,
                                                   this.tslbIP,
                                                   this.tsHostName,
                                                   this.toolStripSeparator7,
                                                   this.toolStripLabel2,
                                                   this.tslbCountReq,
                                                   this.toolStripSeparator13,
                                                   this.ProgressBar1
                                               });
            this.toolStrip1.Location = new Point(0, 436);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(784, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = ((Image) (resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(49, 22);
            this.toolStripLabel1.Text = "کاربر:";
            // 
            // tslbUserName
            // 
            this.tslbUserName.Name = "tslbUserName";
            this.tslbUserName.Size = new Size(11, 22);
            this.tslbUserName.Text = "-";
            // 
            // tslbName
            // 
            this.tslbName.Name = "tslbName";
            this.tslbName.Size = new Size(11, 22);
            this.tslbName.Text = "-";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Image = ((Image) (resources.GetObject("toolStripLabel3.Image")));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(49, 22);
            this.toolStripLabel3.Text = "تاريخ:";
            // 
            // tslbDate
            // 
            this.tslbDate.Name = "tslbDate";
            this.tslbDate.Size = new Size(11, 22);
            this.tslbDate.Text = "-";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Image = ((Image) (resources.GetObject("toolStripLabel5.Image")));
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(61, 22);
            this.toolStripLabel5.Text = "ساعت:";
            // 
            // tslbTime
            // 
            this.tslbTime.Name = "tslbTime";
            this.tslbTime.Size = new Size(11, 22);
            this.tslbTime.Text = "-";
            this.tslbTime.TextChanged += new EventHandler(this.tslbTime_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // tslbIP
            // 
            this.tslbIP.Image = ((Image) (resources.GetObject("tslbIP.Image")));
            this.tslbIP.Name = "tslbIP";
            this.tslbIP.Size = new Size(16, 22);
            // 
            // tsHostName
            // 
            this.tsHostName.Name = "tsHostName";
            this.tsHostName.Size = new Size(11, 22);
            this.tsHostName.Text = "-";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(89, 22);
            this.toolStripLabel2.Text = "تعداد درخواست:";
            // 
            // tslbCountReq
            // 
            this.tslbCountReq.Name = "tslbCountReq";
            this.tslbCountReq.Size = new Size(14, 22);
            this.tslbCountReq.Text = "0";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(6, 25);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new Size(100, 22);
            this.ProgressBar1.Style = ProgressBarStyle.Marquee;
            this.ProgressBar1.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.toolStrip2.Items.AddRange(new ToolStripItem[]
                                               {
                                                   this.tsbtnRefresh,
                                                   this.toolStripSeparator4,
                                                   this.tsbtnAddFile,
                                                   this.toolStripSeparator5,
                                                   this.tsbtnViewFile,
                                                   this.toolStripSeparator6,
                                                   this.tsbtnSend,
                                                   this.toolStripSeparator8,
                                                   this.tsbtnBack,
                                                   this.toolStripSeparator9,
                                                   this.tsBtnComments,
                                                   this.toolStripSeparator10,
                                                   this.tsbtnCirculationWork,
                                                   this.toolStripSeparator11,
                                                   this.tsbtnRevoke,
                                                   this.toolStripSeparator12,
                                                   this.tsbtnSendToArchiveRequest
                                               });
            this.toolStrip2.Location = new Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(784, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Enabled = false;
            this.tsbtnRefresh.Image = ((Image) (resources.GetObject("tsbtnRefresh.Image")));
            this.tsbtnRefresh.ImageTransparentColor = Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new Size(97, 22);
            this.tsbtnRefresh.Text = "بازآوري کارتابل";
            this.tsbtnRefresh.Click += new EventHandler(this.tsbtnRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // tsbtnAddFile
            // 
            this.tsbtnAddFile.Enabled = false;
            this.tsbtnAddFile.Image = ((Image) (resources.GetObject("tsbtnAddFile.Image")));
            this.tsbtnAddFile.ImageTransparentColor = Color.Magenta;
            this.tsbtnAddFile.Name = "tsbtnAddFile";
            this.tsbtnAddFile.Size = new Size(84, 22);
            this.tsbtnAddFile.Text = "افزودن فايل";
            this.tsbtnAddFile.Click += new EventHandler(this.tsbtnAddFile_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // tsbtnViewFile
            // 
            this.tsbtnViewFile.Enabled = false;
            this.tsbtnViewFile.Image = ((Image) (resources.GetObject("tsbtnViewFile.Image")));
            this.tsbtnViewFile.ImageTransparentColor = Color.Magenta;
            this.tsbtnViewFile.Name = "tsbtnViewFile";
            this.tsbtnViewFile.Size = new Size(96, 22);
            this.tsbtnViewFile.Text = "مشاهده فايل";
            this.tsbtnViewFile.Click += new EventHandler(this.tsbtnViewFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 25);
            // 
            // tsbtnSend
            // 
            this.tsbtnSend.Enabled = false;
            this.tsbtnSend.Image = ((Image) (resources.GetObject("tsbtnSend.Image")));
            this.tsbtnSend.ImageTransparentColor = Color.Magenta;
            this.tsbtnSend.Name = "tsbtnSend";
            this.tsbtnSend.Size = new Size(58, 22);
            this.tsbtnSend.Text = "ارسال";
            this.tsbtnSend.Click += new EventHandler(this.tsbtnSend_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 25);
            // 
            // tsbtnBack
            // 
            this.tsbtnBack.Enabled = false;
            this.tsbtnBack.Image = ((Image) (resources.GetObject("tsbtnBack.Image")));
            this.tsbtnBack.ImageTransparentColor = Color.Magenta;
            this.tsbtnBack.Name = "tsbtnBack";
            this.tsbtnBack.Size = new Size(65, 22);
            this.tsbtnBack.Text = "برگشت";
            this.tsbtnBack.Click += new EventHandler(this.tsbtnBack_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 25);
            // 
            // tsBtnComments
            // 
            this.tsBtnComments.Enabled = false;
            this.tsBtnComments.Image = ((Image) (resources.GetObject("tsBtnComments.Image")));
            this.tsBtnComments.ImageTransparentColor = Color.Magenta;
            this.tsBtnComments.Name = "tsBtnComments";
            this.tsBtnComments.Size = new Size(118, 22);
            this.tsBtnComments.Text = "مشاهده توضیحات";
            this.tsBtnComments.Click += new EventHandler(this.tsBtnComments_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 25);
            // 
            // tsbtnCirculationWork
            // 
            this.tsbtnCirculationWork.Enabled = false;
            this.tsbtnCirculationWork.Image = ((Image) (resources.GetObject("tsbtnCirculationWork.Image")));
            this.tsbtnCirculationWork.ImageTransparentColor = Color.Magenta;
            this.tsbtnCirculationWork.Name = "tsbtnCirculationWork";
            this.tsbtnCirculationWork.Size = new Size(77, 22);
            this.tsbtnCirculationWork.Text = "گردش کار";
            this.tsbtnCirculationWork.Click += new EventHandler(this.tsbtnCirculationWork_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 25);
            // 
            // tsbtnRevoke
            // 
            this.tsbtnRevoke.Enabled = false;
            this.tsbtnRevoke.Image = ((Image) (resources.GetObject("tsbtnRevoke.Image")));
            this.tsbtnRevoke.ImageTransparentColor = Color.Magenta;
            this.tsbtnRevoke.Name = "tsbtnRevoke";
            this.tsbtnRevoke.Size = new Size(106, 22);
            this.tsbtnRevoke.Text = "ابطال درخواست";
            this.tsbtnRevoke.Click += new EventHandler(this.tsbtnRevoke_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 25);
            // 
            // tsbtnSendToArchiveRequest
            // 
            this.tsbtnSendToArchiveRequest.Enabled = false;
            this.tsbtnSendToArchiveRequest.Image = ((Image) (resources.GetObject("tsbtnSendToArchiveRequest.Image")));
            this.tsbtnSendToArchiveRequest.ImageTransparentColor = Color.Magenta;
            this.tsbtnSendToArchiveRequest.Name = "tsbtnSendToArchiveRequest";
            this.tsbtnSendToArchiveRequest.Size = new Size(115, 20);
            this.tsbtnSendToArchiveRequest.Text = "بايگانی درخواست";
            this.tsbtnSendToArchiveRequest.Click += new EventHandler(this.tsbtnSendToArchiveRequest_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((Icon) (resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "شهرداری-کار جدید";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // dgvRequest
            // 
            this.dgvRequest.Dock = DockStyle.Fill;
            this.dgvRequest.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.dgvRequest.Location = new Point(0, 49);
            // 
            // dgvRequest.MasterTemplate
            // 
            this.dgvRequest.MasterTemplate.AllowAddNewRow = false;
            this.dgvRequest.MasterTemplate.AllowDeleteRow = false;
            this.dgvRequest.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "RequestNo";
            gridViewTextBoxColumn1.HeaderText = "شماره درخواست";
            gridViewTextBoxColumn1.Name = "RequestNo";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 110;
            gridViewTextBoxColumn2.FieldName = "WorkFlowID";
            gridViewTextBoxColumn2.HeaderText = "نوع درخواست";
            gridViewTextBoxColumn2.IsVisible = false;
            gridViewTextBoxColumn2.Name = "WorkFlowID";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.FieldName = "CityName";
            gridViewTextBoxColumn3.HeaderText = "شهرداري";
            gridViewTextBoxColumn3.Name = "CityName";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 110;
            gridViewTextBoxColumn4.DataType = typeof(int);
            gridViewTextBoxColumn4.FieldName = "District";
            gridViewTextBoxColumn4.HeaderText = "منطقه";
            gridViewTextBoxColumn4.Name = "District";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 80;
            gridViewTextBoxColumn5.FieldName = "NosaziCode";
            gridViewTextBoxColumn5.HeaderText = "کدنوسازي";
            gridViewTextBoxColumn5.Name = "NosaziCode";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 120;
            gridViewTextBoxColumn6.FieldName = "CertificateNo";
            gridViewTextBoxColumn6.HeaderText = "شماره پروانه شهرسازي";
            gridViewTextBoxColumn6.Name = "CertificateNo";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 120;
            gridViewTextBoxColumn7.FieldName = "CertificateDate";
            gridViewTextBoxColumn7.HeaderText = "تاريخ پروانه شهرسازي";
            gridViewTextBoxColumn7.Name = "CertificateDate";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.Width = 120;
            gridViewTextBoxColumn8.FieldName = "SL_ID";
            gridViewTextBoxColumn8.HeaderText = "محل ثبت درخواست";
            gridViewTextBoxColumn8.IsVisible = false;
            gridViewTextBoxColumn8.Name = "SL_ID";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.FieldName = "InitialUser";
            gridViewTextBoxColumn9.HeaderText = "کاربر ثبت کننده";
            gridViewTextBoxColumn9.Name = "InitialUser";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn10.FieldName = "RequestDate";
            gridViewTextBoxColumn10.HeaderText = "تاريخ ثبت";
            gridViewTextBoxColumn10.Name = "RequestDate";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn10.Width = 80;
            gridViewTextBoxColumn11.FieldName = "CreateTime";
            gridViewTextBoxColumn11.HeaderText = "ساعت ثبت";
            gridViewTextBoxColumn11.Name = "CreateTime";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.Width = 80;
            gridViewTextBoxColumn12.FieldName = "CI_Status";
            gridViewTextBoxColumn12.HeaderText = "وضعيت درخواست";
            gridViewTextBoxColumn12.IsVisible = false;
            gridViewTextBoxColumn12.Name = "CI_Status";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.FieldName = "StepOrder";
            gridViewTextBoxColumn13.HeaderText = "مرحله";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "StepOrder";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn14.FieldName = "Step_Title_SL_Title";
            gridViewTextBoxColumn14.HeaderText = "عنوان مرحله/مکان";
            gridViewTextBoxColumn14.Name = "Step_Title_SL_Title";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn14.Width = 350;
            gridViewTextBoxColumn15.FieldName = "CityID";
            gridViewTextBoxColumn15.HeaderText = "کدشهر";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "CityID";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn16.FieldName = "CheckMunicipality";
            gridViewTextBoxColumn16.HeaderText = "بررسی مجدد نقشه توسط شهرداری";
            gridViewTextBoxColumn16.Name = "CheckMunicipality";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn16.Width = 120;
            gridViewTextBoxColumn16.WrapText = true;
            this.dgvRequest.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
                                                                {
                                                                    gridViewTextBoxColumn1,
                                                                    gridViewTextBoxColumn2,
                                                                    gridViewTextBoxColumn3,
                                                                    gridViewTextBoxColumn4,
                                                                    gridViewTextBoxColumn5,
                                                                    gridViewTextBoxColumn6,
                                                                    gridViewTextBoxColumn7,
                                                                    gridViewTextBoxColumn8,
                                                                    gridViewTextBoxColumn9,
                                                                    gridViewTextBoxColumn10,
                                                                    gridViewTextBoxColumn11,
                                                                    gridViewTextBoxColumn12,
                                                                    gridViewTextBoxColumn13,
                                                                    gridViewTextBoxColumn14,
                                                                    gridViewTextBoxColumn15,
                                                                    gridViewTextBoxColumn16
                                                                });
            this.dgvRequest.MasterTemplate.EnableFiltering = true;
            this.dgvRequest.MasterTemplate.ShowFilteringRow = false;
            this.dgvRequest.MasterTemplate.ShowGroupedColumns = true;
            this.dgvRequest.MasterTemplate.ShowHeaderCellButtons = true;
            gridViewSummaryItem1.Aggregate = GridAggregateFunction.Count;
            gridViewSummaryItem1.FormatString = "{0}";
            gridViewSummaryItem1.Name = "RequestNo";
            this.dgvRequest.MasterTemplate.SummaryRowsBottom.Add(
                new GridViewSummaryRowItem(new GridViewSummaryItem[] {gridViewSummaryItem1}));
            this.dgvRequest.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.ReadOnly = true;
            this.dgvRequest.ShowHeaderCellButtons = true;
            this.dgvRequest.Size = new Size(784, 387);
            this.dgvRequest.TabIndex = 3;
            this.dgvRequest.Text = "dgvRequest";
            this.dgvRequest.CellFormatting += new CellFormattingEventHandler(this.dgvRequest_CellFormatting);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.dgvRequest);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (178)));
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "سیستم ارتباط دفاتر مهندسی با شهرداری";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize) (this.dgvRequest.MasterTemplate)).EndInit();
            ((ISupportInitialize) (this.dgvRequest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
