/*
 * Lets the user search requests by a request number or by a four-part code (district, region,
 * block, house), and fills a Telerik grid with the rows a SQL Server stored procedure returns. The
 * row count then appears in the bottom strip. The constructor builds the connection string from a
 * decrypted setting. It then turns on the five toolbar buttons, either all of them for an admin or
 * one by one from the rights rows returned for the user. A search picks one of four procedures,
 * based on whether SLID lies in 1001–1999 and on which inputs are filled. The other buttons open a
 * modal detail form for the request in the selected grid row.
 */
using FMessegeBox;
using MasoudCryptorEngine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SELDAREL
{
    public class frmResponder : Form
    {
        /// <summary>
        /// A value of 1 turns on every toolbar button without asking the database. Any other value
        /// makes the rights procedure decide.
        /// </summary>
        public int IsAdmin;
        public int SLID;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tstxtRequestNo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox tstxtHouse;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox tstxtBlock;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox tstxtRegion;
        private ToolStripLabel toolStripLabel5;
        private ToolStripTextBox tstxtDistrict;
        public SqlConnection ConMain = new SqlConnection();
        public SqlCommand CmdMain = new SqlCommand();
        /// <summary>
        /// Holds only the "Data Source=" prefix until the constructor appends the decrypted
        /// setting. The stored setting must therefore hold the rest of the connection string after
        /// that keyword.
        /// </summary>
        public string ConnectionSELDAREL = "Data Source=";
        /// <summary>
        /// Sent to the rights procedure and to frmViewFile. It stays Guid.Empty only if the
        /// constructor is given that value.
        /// </summary>
        public Guid User_ID = Guid.Empty;
        private ToolStripButton tsbtnSearch;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel tslbFound;
        /// <summary>
        /// Has 14 columns whose positions match the 14 values each search adds per row. Cells 0 and
        /// 12 are read back by position.
        /// </summary>
        private RadGridView dgvRequest;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnViewComments;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtnCriculation;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnParaph;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnViewFileInResponder;
        private IContainer components = null;

        /// <summary>
        /// The order matters: InitializeComponent must create the buttons before Access_Level_Users
        /// sets their Enabled flags. The connection string must be complete before that method
        /// opens its own connection.
        /// </summary>
        public frmResponder(Guid UserID, int Is_Admin, int SL_ID)
        {
            InitializeComponent();
            // The setting is decrypted with CryptorEngine and appended to the prefix, so
            // ConnectionSELDAREL holds the full string used by every connection in this form.
            this.ConnectionSELDAREL += CryptorEngine.Decrypt(Properties.Settings.Default.SELDARELConnection.ToString(), true);
            this.ConMain.ConnectionString = this.ConnectionSELDAREL;
            // This connection stays open until the form closes. Each search and the rights
            // lookup still open their own connection.
            this.ConMain.Open();
            this.CmdMain.Connection = this.ConMain;
            this.User_ID = UserID;
            this.SLID = SL_ID;
            this.IsAdmin = Is_Admin;
            // Every button is created disabled, so this call is the only place that makes the
            // toolbar usable.
            this.Access_Level_Users();
        }

        /// <summary>
        /// Only turns buttons on and never off. A button whose name never comes back from the
        /// procedure stays disabled.
        /// </summary>
        private void Access_Level_Users()
        {
            if (this.IsAdmin == 1)
            {
                this.tsbtnSearch.Enabled = true;
                this.tsbtnViewComments.Enabled = true;
                this.tsbtnCriculation.Enabled = true;
                this.tsbtnParaph.Enabled = true;
                this.tsbtnViewFileInResponder.Enabled = true;
            }
            else
            {
                // The lookup runs on a new connection of its own, closed after the reader is
                // drained.
                SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = this.ConnectionSELDAREL;
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "SP_Access_Level_UsersForExe";
                sqlCommand.Parameters.AddWithValue("@User_ID", this.User_ID);
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // Each row's SourceNameEnglish is trimmed and compared with a button's Name. A
                    // row with an unknown name matches nothing and is skipped, and a name listed
                    // twice just sets the same flag again.
                    if (sqlDataReader["SourceNameEnglish"].ToString().Trim() == this.tsbtnSearch.Name.ToString())
                        this.tsbtnSearch.Enabled = true;
                    else if (sqlDataReader["SourceNameEnglish"].ToString().Trim() == this.tsbtnViewComments.Name.ToString())
                        this.tsbtnViewComments.Enabled = true;
                    else if (sqlDataReader["SourceNameEnglish"].ToString().Trim() == this.tsbtnCriculation.Name.ToString())
                        this.tsbtnCriculation.Enabled = true;
                    else if (sqlDataReader["SourceNameEnglish"].ToString().Trim() == this.tsbtnParaph.Name.ToString())
                        this.tsbtnParaph.Enabled = true;
                    else if (sqlDataReader["SourceNameEnglish"].ToString().Trim() == this.tsbtnViewFileInResponder.Name.ToString())
                        this.tsbtnViewFileInResponder.Enabled = true;
                }
                sqlDataReader.Close();
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Shared by the district, region, block and house boxes. Non-digit, non-control keys are
        /// swallowed, so only digits, backspace and similar keys reach the text.
        /// </summary>
        private void tstxtDistrict_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            // On every key press, any code box left empty is refilled with "0". This runs before
            // the key itself takes effect, so a box emptied by backspace stays empty; SearchRequest
            // reads an empty box, or a number past int's range, as 0, which no request has.
            if (this.tstxtDistrict.Text.Trim() == "")
                this.tstxtDistrict.Text = "0";
            if (this.tstxtRegion.Text.Trim() == "")
                this.tstxtRegion.Text = "0";
            if (this.tstxtBlock.Text.Trim() == "")
                this.tstxtBlock.Text = "0";
            if (this.tstxtHouse.Text.Trim() == "")
                this.tstxtHouse.Text = "0";
        }

        /// <summary>
        /// Keeps the request number box to digits and control keys. Unlike the code boxes, it is
        /// never refilled with "0" when emptied.
        /// </summary>
        private void tstxtRequestNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Enter moves focus to the next control in tab order instead of starting a search. The
        /// search runs only from the Search button.
        /// </summary>
        private void tstxtRequestNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void tstxtDistrict_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Runs one of four procedures and replaces the grid contents with its rows. Example:
        /// request number "0" and codes 3, 12, 45, 7 take the code branch. Request number "512"
        /// takes the request number branch, and the code boxes are reset to "0".
        /// </summary>
        private void SearchRequest()
        {
            // Relies on the one bottom summary row added in InitializeComponent. With no summary
            // row, index 0 would throw.
            this.dgvRequest.MasterView.SummaryRows[0].PinPosition = PinnedRowPosition.Bottom;
            if (this.SLID > 1000 && this.SLID <= 1999)
            {
                // The code search is chosen only when the request number is empty or "0" and none
                // of the four code boxes reads "0". If even one part is "0", the search falls back
                // to the request number, which may itself be 0.
                if ((this.tstxtRequestNo.Text.Trim() == "" || this.tstxtRequestNo.Text.Trim() == "0") && this.tstxtDistrict.Text.Trim() != "0" && this.tstxtRegion.Text.Trim() != "0" && this.tstxtBlock.Text.Trim() != "0" && this.tstxtHouse.Text.Trim() != "0")
                {
                    // Clearing first means results from the previous search never mix with these.
                    this.dgvRequest.Rows.Clear();
                    SqlConnection sqlConnection = new SqlConnection();
                    sqlConnection.ConnectionString = this.ConnectionSELDAREL;
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "SP_SearchRequestInResponderForOfficeByNosaziCodeAndSLIDForExe";
                    // A box that does not parse as an int is sent as 0 rather than aborting the
                    // search.
                    sqlCommand.Parameters.AddWithValue("@District", int.TryParse(this.tstxtDistrict.Text.Trim(), out int district) ? district : 0);
                    sqlCommand.Parameters.AddWithValue("@Region", int.TryParse(this.tstxtRegion.Text.Trim(), out int region) ? region : 0);
                    sqlCommand.Parameters.AddWithValue("@Block", int.TryParse(this.tstxtBlock.Text.Trim(), out int block) ? block : 0);
                    sqlCommand.Parameters.AddWithValue("@House", int.TryParse(this.tstxtHouse.Text.Trim(), out int house) ? house : 0);
                    sqlCommand.Parameters.AddWithValue("@SLID", this.SLID);
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        // Values are added by position, not by column name (grid column names such
                        // as column2 differ from the reader fields). So the field order here must
                        // match the column order in InitializeComponent.
                        this.dgvRequest.Rows.Add(sqlDataReader["RequestNo"].ToString().Trim(), sqlDataReader["WorkFlowTitle"].ToString().Trim(), sqlDataReader["CityName"].ToString().Trim(), sqlDataReader["District"].ToString().Trim(), sqlDataReader["NosaziCode"].ToString().Trim(), sqlDataReader["CertificateNo"].ToString().Trim(), sqlDataReader["CertificateDate"].ToString().Trim(), sqlDataReader["InitialLocation"].ToString().Trim(), sqlDataReader["InitialUser"].ToString().Trim(), sqlDataReader["RequestDate"].ToString().Trim(), sqlDataReader["CreateTime"].ToString().Trim(), sqlDataReader["Status"].ToString().Trim(), sqlDataReader["StepOrder"].ToString().Trim(), sqlDataReader["Step_Title_SL_Title"].ToString().Trim());
                    }
                    sqlDataReader.Close();
                    sqlConnection.Close();
                    // Shows the number of rows now in the grid, which is "0" when the procedure
                    // returns nothing.
                    this.tslbFound.Text = this.dgvRequest.RowCount.ToString().Trim();
                }
                else
                {
                    // The code boxes are reset so the toolbar shows that this search used only the
                    // request number.
                    this.dgvRequest.Rows.Clear();
                    this.tstxtDistrict.Text = "0";
                    this.tstxtRegion.Text = "0";
                    this.tstxtBlock.Text = "0";
                    this.tstxtHouse.Text = "0";
                    SqlConnection sqlConnection = new SqlConnection();
                    sqlConnection.ConnectionString = this.ConnectionSELDAREL;
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "SP_SearchRequestInResponderForOfficeByRequestNoAndSLIDForExe";
                    sqlCommand.Parameters.AddWithValue("@RequestNo", int.TryParse(this.tstxtRequestNo.Text.Trim(), out int requestNo) ? requestNo : 0);
                    sqlCommand.Parameters.AddWithValue("@SLID", this.SLID);
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        this.dgvRequest.Rows.Add(sqlDataReader["RequestNo"].ToString().Trim(), sqlDataReader["WorkFlowTitle"].ToString().Trim(), sqlDataReader["CityName"].ToString().Trim(), sqlDataReader["District"].ToString().Trim(), sqlDataReader["NosaziCode"].ToString().Trim(), sqlDataReader["CertificateNo"].ToString().Trim(), sqlDataReader["CertificateDate"].ToString().Trim(), sqlDataReader["InitialLocation"].ToString().Trim(), sqlDataReader["InitialUser"].ToString().Trim(), sqlDataReader["RequestDate"].ToString().Trim(), sqlDataReader["CreateTime"].ToString().Trim(), sqlDataReader["Status"].ToString().Trim(), sqlDataReader["StepOrder"].ToString().Trim(), sqlDataReader["Step_Title_SL_Title"].ToString().Trim());
                    }
                    sqlDataReader.Close();
                    sqlConnection.Close();
                    this.tslbFound.Text = this.dgvRequest.RowCount.ToString().Trim();
                }
            }
            else
            {
                // The same input test as the SLID branch, but the procedures called here take no
                // @SLID.
                if ((this.tstxtRequestNo.Text.Trim() == "" || this.tstxtRequestNo.Text.Trim() == "0") && this.tstxtDistrict.Text.Trim() != "0" && this.tstxtRegion.Text.Trim() != "0" && this.tstxtBlock.Text.Trim() != "0" && this.tstxtHouse.Text.Trim() != "0")
                {
                    this.dgvRequest.Rows.Clear();
                    SqlConnection sqlConnection = new SqlConnection();
                    sqlConnection.ConnectionString = this.ConnectionSELDAREL;
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "SP_SearchRequestInResponderForOfficeByNosaziCodeForExe";
                    sqlCommand.Parameters.AddWithValue("@District", int.TryParse(this.tstxtDistrict.Text.Trim(), out int district) ? district : 0);
                    sqlCommand.Parameters.AddWithValue("@Region", int.TryParse(this.tstxtRegion.Text.Trim(), out int region) ? region : 0);
                    sqlCommand.Parameters.AddWithValue("@Block", int.TryParse(this.tstxtBlock.Text.Trim(), out int block) ? block : 0);
                    sqlCommand.Parameters.AddWithValue("@House", int.TryParse(this.tstxtHouse.Text.Trim(), out int house) ? house : 0);
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        this.dgvRequest.Rows.Add(sqlDataReader["RequestNo"].ToString().Trim(), sqlDataReader["WorkFlowTitle"].ToString().Trim(), sqlDataReader["CityName"].ToString().Trim(), sqlDataReader["District"].ToString().Trim(), sqlDataReader["NosaziCode"].ToString().Trim(), sqlDataReader["CertificateNo"].ToString().Trim(), sqlDataReader["CertificateDate"].ToString().Trim(), sqlDataReader["InitialLocation"].ToString().Trim(), sqlDataReader["InitialUser"].ToString().Trim(), sqlDataReader["RequestDate"].ToString().Trim(), sqlDataReader["CreateTime"].ToString().Trim(), sqlDataReader["Status"].ToString().Trim(), sqlDataReader["StepOrder"].ToString().Trim(), sqlDataReader["Step_Title_SL_Title"].ToString().Trim());
                    }
                    sqlDataReader.Close();
                    sqlConnection.Close();
                    this.tslbFound.Text = this.dgvRequest.RowCount.ToString().Trim();
                }
                else
                {
                    this.dgvRequest.Rows.Clear();
                    this.tstxtDistrict.Text = "0";
                    this.tstxtRegion.Text = "0";
                    this.tstxtBlock.Text = "0";
                    this.tstxtHouse.Text = "0";
                    SqlConnection sqlConnection = new SqlConnection();
                    sqlConnection.ConnectionString = this.ConnectionSELDAREL;
                    sqlConnection.Open();
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "SP_SearchRequestInResponderForOfficeByRequestNoForExe";
                    sqlCommand.Parameters.AddWithValue("@RequestNo", int.TryParse(this.tstxtRequestNo.Text.Trim(), out int requestNo) ? requestNo : 0);
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        this.dgvRequest.Rows.Add(sqlDataReader["RequestNo"].ToString().Trim(), sqlDataReader["WorkFlowTitle"].ToString().Trim(), sqlDataReader["CityName"].ToString().Trim(), sqlDataReader["District"].ToString().Trim(), sqlDataReader["NosaziCode"].ToString().Trim(), sqlDataReader["CertificateNo"].ToString().Trim(), sqlDataReader["CertificateDate"].ToString().Trim(), sqlDataReader["InitialLocation"].ToString().Trim(), sqlDataReader["InitialUser"].ToString().Trim(), sqlDataReader["RequestDate"].ToString().Trim(), sqlDataReader["CreateTime"].ToString().Trim(), sqlDataReader["Status"].ToString().Trim(), sqlDataReader["StepOrder"].ToString().Trim(), sqlDataReader["Step_Title_SL_Title"].ToString().Trim());
                    }
                    sqlDataReader.Close();
                    sqlConnection.Close();
                    this.tslbFound.Text = this.dgvRequest.RowCount.ToString().Trim();
                }
            }
        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            this.SearchRequest();
        }

        /// <summary>
        /// With an empty grid, a notice is shown and no form is opened. Otherwise the RequestNo
        /// from cell 0 of the first selected row is passed to frmViewComments.
        /// </summary>
        private void tsbtnViewComments_Click(object sender, EventArgs e)
        {
            if (this.dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده توضیحات انتخاب نشده است", "توجه");
            }
            else
            {
                new frmViewComments(int.Parse(this.dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim())).ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same pattern as the comments button, but opens frmCirculationWorkFlow for
        /// the selected request.
        /// </summary>
        private void tsbtnCriculation_Click(object sender, EventArgs e)
        {
            if (this.dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده گردش کار پرونده انتخاب نشده است", "توجه");
            }
            else
            {
                new frmCirculationWorkFlow(int.Parse(this.dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim())).ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same pattern, opening frmParaphHistory for the selected request.
        /// </summary>
        private void tsbtnParaph_Click(object sender, EventArgs e)
        {
            if (this.dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده پاراف انتخاب نشده است", "توجه");
            }
            else
            {
                new frmParaphHistory(int.Parse(this.dgvRequest.SelectedRows[0].Cells[0].Value.ToString().Trim())).ShowDialog();
            }
        }

        /// <summary>
        /// Needs both the request number and its step, because frmViewFile also takes the user's id
        /// and the StepOrder value.
        /// </summary>
        private void tsbtnViewFileInResponder_Click(object sender, EventArgs e)
        {
            if (this.dgvRequest.RowCount == 0)
            {
                FarsiMessegeBox.Show("درخواستي جهت مشاهده فايل انتخاب نشده است", "توجه");
            }
            else
            {
                int RequestNo = int.Parse(this.dgvRequest.SelectedRows[0].Cells[0].Value.ToString());
                // Cell 12 is the hidden StepOrder column, so the column order must not change.
                int StepOrder = int.Parse(this.dgvRequest.SelectedRows[0].Cells[12].Value.ToString());
                new frmViewFile(RequestNo, this.User_ID, StepOrder).ShowDialog();
            }
        }

        /// <summary>
        /// Column 4 holds the four-part code. On this right-to-left form, the code is forced
        /// left-to-right so its parts keep their order. For every other column, the local setting
        /// is cleared, because grid cell elements can be reused for other columns while scrolling.
        /// </summary>
        private void dgvRequest_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4)
                e.CellElement.RightToLeft = false;
            else
                e.CellElement.ResetValue(RadElement.RightToLeftProperty, ValueResetFlags.Local);
        }

        /// <summary>
        /// The form is shown once and dropped, so the connection opened in the constructor is
        /// released when it closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing here pairs with the Open in the constructor.
            this.ConMain.Close();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Standard designer disposal of the components container. The grid and tool strips are
        /// disposed by the base Form through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tool strips and the grid. The five action buttons start disabled, the
        /// grid is read-only with no add or delete rows, and a count summary on RequestNo sits in
        /// the bottom summary row that SearchRequest pins.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmResponder));
            GridViewTextBoxColumn viewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn6 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn7 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn8 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn9 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn10 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn11 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn12 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn13 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn viewTextBoxColumn14 = new GridViewTextBoxColumn();
            GridViewSummaryItem gridViewSummaryItem = new GridViewSummaryItem();
            TableViewDefinition viewDefinition = new TableViewDefinition();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tstxtRequestNo = new ToolStripTextBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.tstxtHouse = new ToolStripTextBox();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tstxtBlock = new ToolStripTextBox();
            this.toolStripLabel4 = new ToolStripLabel();
            this.tstxtRegion = new ToolStripTextBox();
            this.toolStripLabel5 = new ToolStripLabel();
            this.tstxtDistrict = new ToolStripTextBox();
            this.tsbtnSearch = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbtnViewComments = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbtnCriculation = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbtnParaph = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbtnViewFileInResponder = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel6 = new ToolStripLabel();
            this.tslbFound = new ToolStripLabel();
            this.dgvRequest = new RadGridView();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize)this.dgvRequest).BeginInit();
            ((ISupportInitialize)this.dgvRequest.MasterTemplate).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripLabel1,
                this.tstxtRequestNo,
                this.toolStripSeparator1,
                this.toolStripLabel2,
                this.tstxtHouse,
                this.toolStripLabel3,
                this.tstxtBlock,
                this.toolStripLabel4,
                this.tstxtRegion,
                this.toolStripLabel5,
                this.tstxtDistrict,
                this.tsbtnSearch,
                this.toolStripSeparator2,
                this.tsbtnViewComments,
                this.toolStripSeparator3,
                this.tsbtnCriculation,
                this.toolStripSeparator4,
                this.tsbtnParaph,
                this.toolStripSeparator5,
                this.tsbtnViewFileInResponder
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(97, 22);
            this.toolStripLabel1.Text = "شماره درخواست:";
            this.tstxtRequestNo.AutoToolTip = true;
            this.tstxtRequestNo.BackColor = SystemColors.Info;
            this.tstxtRequestNo.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tstxtRequestNo.MaxLength = 12;
            this.tstxtRequestNo.Name = "tstxtRequestNo";
            this.tstxtRequestNo.Size = new System.Drawing.Size(65, 25);
            this.tstxtRequestNo.Text = "0";
            this.tstxtRequestNo.TextBoxTextAlign = HorizontalAlignment.Center;
            this.tstxtRequestNo.ToolTipText = "شماره درخواست";
            this.tstxtRequestNo.KeyDown += new KeyEventHandler(this.tstxtRequestNo_KeyDown);
            this.tstxtRequestNo.KeyPress += new KeyPressEventHandler(this.tstxtRequestNo_KeyPress);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(62, 22);
            this.toolStripLabel2.Text = "کدنوسازی:";
            this.tstxtHouse.AutoToolTip = true;
            this.tstxtHouse.BackColor = SystemColors.Info;
            this.tstxtHouse.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tstxtHouse.MaxLength = 5;
            this.tstxtHouse.Name = "tstxtHouse";
            this.tstxtHouse.Size = new System.Drawing.Size(25, 25);
            this.tstxtHouse.Text = "0";
            this.tstxtHouse.TextBoxTextAlign = HorizontalAlignment.Center;
            this.tstxtHouse.ToolTipText = "ملک";
            this.tstxtHouse.KeyDown += new KeyEventHandler(this.tstxtDistrict_KeyDown);
            this.tstxtHouse.KeyPress += new KeyPressEventHandler(this.tstxtDistrict_KeyPress);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel3.Text = "-";
            this.tstxtBlock.AutoToolTip = true;
            this.tstxtBlock.BackColor = SystemColors.Info;
            this.tstxtBlock.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tstxtBlock.MaxLength = 4;
            this.tstxtBlock.Name = "tstxtBlock";
            this.tstxtBlock.Size = new System.Drawing.Size(25, 25);
            this.tstxtBlock.Text = "0";
            this.tstxtBlock.TextBoxTextAlign = HorizontalAlignment.Center;
            this.tstxtBlock.ToolTipText = "بلوک";
            this.tstxtBlock.KeyDown += new KeyEventHandler(this.tstxtDistrict_KeyDown);
            this.tstxtBlock.KeyPress += new KeyPressEventHandler(this.tstxtDistrict_KeyPress);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel4.Text = "-";
            this.tstxtRegion.AutoToolTip = true;
            this.tstxtRegion.BackColor = SystemColors.Info;
            this.tstxtRegion.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tstxtRegion.MaxLength = 3;
            this.tstxtRegion.Name = "tstxtRegion";
            this.tstxtRegion.Size = new System.Drawing.Size(25, 25);
            this.tstxtRegion.Text = "0";
            this.tstxtRegion.TextBoxTextAlign = HorizontalAlignment.Center;
            this.tstxtRegion.ToolTipText = "محله";
            this.tstxtRegion.KeyDown += new KeyEventHandler(this.tstxtDistrict_KeyDown);
            this.tstxtRegion.KeyPress += new KeyPressEventHandler(this.tstxtDistrict_KeyPress);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel5.Text = "-";
            this.tstxtDistrict.AutoToolTip = true;
            this.tstxtDistrict.BackColor = SystemColors.Info;
            this.tstxtDistrict.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.tstxtDistrict.MaxLength = 2;
            this.tstxtDistrict.Name = "tstxtDistrict";
            this.tstxtDistrict.Size = new System.Drawing.Size(25, 25);
            this.tstxtDistrict.Text = "0";
            this.tstxtDistrict.TextBoxTextAlign = HorizontalAlignment.Center;
            this.tstxtDistrict.ToolTipText = "منطقه";
            this.tstxtDistrict.KeyDown += new KeyEventHandler(this.tstxtDistrict_KeyDown);
            this.tstxtDistrict.KeyPress += new KeyPressEventHandler(this.tstxtDistrict_KeyPress);
            this.tsbtnSearch.Enabled = false;
            this.tsbtnSearch.Image = (Image)componentResourceManager.GetObject("tsbtnSearch.Image");
            this.tsbtnSearch.ImageTransparentColor = Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(65, 22);
            this.tsbtnSearch.Text = "جستجو";
            this.tsbtnSearch.Click += new EventHandler(this.tsbtnSearch_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.tsbtnViewComments.Enabled = false;
            this.tsbtnViewComments.Image = (Image)componentResourceManager.GetObject("tsbtnViewComments.Image");
            this.tsbtnViewComments.ImageTransparentColor = Color.Magenta;
            this.tsbtnViewComments.Name = "tsbtnViewComments";
            this.tsbtnViewComments.Size = new System.Drawing.Size(70, 22);
            this.tsbtnViewComments.Text = "توضیحات";
            this.tsbtnViewComments.Click += new EventHandler(this.tsbtnViewComments_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.tsbtnCriculation.Enabled = false;
            this.tsbtnCriculation.Image = (Image)componentResourceManager.GetObject("tsbtnCriculation.Image");
            this.tsbtnCriculation.ImageTransparentColor = Color.Magenta;
            this.tsbtnCriculation.Name = "tsbtnCriculation";
            this.tsbtnCriculation.Size = new System.Drawing.Size(92, 22);
            this.tsbtnCriculation.Text = "گردش پرونده";
            this.tsbtnCriculation.Click += new EventHandler(this.tsbtnCriculation_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            this.tsbtnParaph.Enabled = false;
            this.tsbtnParaph.Image = (Image)componentResourceManager.GetObject("tsbtnParaph.Image");
            this.tsbtnParaph.ImageTransparentColor = Color.Magenta;
            this.tsbtnParaph.Name = "tsbtnParaph";
            this.tsbtnParaph.Size = new System.Drawing.Size(115, 22);
            this.tsbtnParaph.Text = "مشاهده پاراف ها";
            this.tsbtnParaph.Click += new EventHandler(this.tsbtnParaph_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.tsbtnViewFileInResponder.Enabled = false;
            this.tsbtnViewFileInResponder.Image = (Image)componentResourceManager.GetObject("tsbtnViewFileInResponder.Image");
            this.tsbtnViewFileInResponder.ImageTransparentColor = Color.Magenta;
            this.tsbtnViewFileInResponder.Name = "tsbtnViewFileInResponder";
            this.tsbtnViewFileInResponder.Size = new System.Drawing.Size(96, 20);
            this.tsbtnViewFileInResponder.Text = "مشاهده فايل";
            this.tsbtnViewFileInResponder.Click += new EventHandler(this.tsbtnViewFileInResponder_Click);
            this.toolStrip2.Dock = DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripLabel6,
                this.tslbFound
            });
            this.toolStrip2.Location = new Point(0, 536);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(784, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel6.Text = "تعداد:";
            this.tslbFound.Name = "tslbFound";
            this.tslbFound.Size = new System.Drawing.Size(12, 22);
            this.tslbFound.Text = "0";
            this.dgvRequest.Dock = DockStyle.Fill;
            this.dgvRequest.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dgvRequest.Location = new Point(0, 25);
            this.dgvRequest.MasterTemplate.AllowAddNewRow = false;
            this.dgvRequest.MasterTemplate.AllowDeleteRow = false;
            viewTextBoxColumn1.DataType = typeof(int);
            viewTextBoxColumn1.HeaderText = "شماره درخواست";
            viewTextBoxColumn1.Name = "RequestNo";
            viewTextBoxColumn1.ReadOnly = true;
            viewTextBoxColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn1.Width = 110;
            viewTextBoxColumn2.HeaderText = "نوع درخواست";
            viewTextBoxColumn2.IsVisible = false;
            viewTextBoxColumn2.Name = "column11";
            viewTextBoxColumn2.ReadOnly = true;
            viewTextBoxColumn2.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn3.HeaderText = "شهرداري";
            viewTextBoxColumn3.Name = "column13";
            viewTextBoxColumn3.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn3.Width = 110;
            viewTextBoxColumn4.DataType = typeof(int);
            viewTextBoxColumn4.HeaderText = "منطقه";
            viewTextBoxColumn4.Name = "column2";
            viewTextBoxColumn4.ReadOnly = true;
            viewTextBoxColumn4.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn4.Width = 80;
            viewTextBoxColumn5.HeaderText = "کدنوسازي";
            viewTextBoxColumn5.Name = "column1";
            viewTextBoxColumn5.ReadOnly = true;
            viewTextBoxColumn5.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn5.Width = 120;
            viewTextBoxColumn6.HeaderText = "شماره پروانه شهرسازي";
            viewTextBoxColumn6.Name = "column3";
            viewTextBoxColumn6.ReadOnly = true;
            viewTextBoxColumn6.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn6.Width = 120;
            viewTextBoxColumn7.HeaderText = "تاريخ پروانه شهرسازي";
            viewTextBoxColumn7.Name = "column4";
            viewTextBoxColumn7.ReadOnly = true;
            viewTextBoxColumn7.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn7.Width = 120;
            viewTextBoxColumn8.HeaderText = "محل ثبت درخواست";
            viewTextBoxColumn8.IsVisible = false;
            viewTextBoxColumn8.Name = "column12";
            viewTextBoxColumn8.ReadOnly = true;
            viewTextBoxColumn8.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn9.HeaderText = "کاربر ثبت کننده";
            viewTextBoxColumn9.Name = "column5";
            viewTextBoxColumn9.ReadOnly = true;
            viewTextBoxColumn9.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn9.Width = 100;
            viewTextBoxColumn10.HeaderText = "تاريخ ثبت";
            viewTextBoxColumn10.Name = "column6";
            viewTextBoxColumn10.ReadOnly = true;
            viewTextBoxColumn10.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn10.Width = 80;
            viewTextBoxColumn11.HeaderText = "ساعت ثبت";
            viewTextBoxColumn11.Name = "column7";
            viewTextBoxColumn11.ReadOnly = true;
            viewTextBoxColumn11.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn11.Width = 100;
            viewTextBoxColumn12.HeaderText = "وضعيت درخواست";
            viewTextBoxColumn12.Name = "column8";
            viewTextBoxColumn12.ReadOnly = true;
            viewTextBoxColumn12.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn12.Width = 120;
            viewTextBoxColumn13.HeaderText = "مرحله";
            viewTextBoxColumn13.IsVisible = false;
            viewTextBoxColumn13.Name = "column9";
            viewTextBoxColumn13.ReadOnly = true;
            viewTextBoxColumn13.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn14.HeaderText = "عنوان مرحله/مکان";
            viewTextBoxColumn14.Name = "column10";
            viewTextBoxColumn14.ReadOnly = true;
            viewTextBoxColumn14.TextAlignment = ContentAlignment.MiddleCenter;
            viewTextBoxColumn14.Width = 200;
            this.dgvRequest.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
            {
                viewTextBoxColumn1,
                viewTextBoxColumn2,
                viewTextBoxColumn3,
                viewTextBoxColumn4,
                viewTextBoxColumn5,
                viewTextBoxColumn6,
                viewTextBoxColumn7,
                viewTextBoxColumn8,
                viewTextBoxColumn9,
                viewTextBoxColumn10,
                viewTextBoxColumn11,
                viewTextBoxColumn12,
                viewTextBoxColumn13,
                viewTextBoxColumn14
            });
            this.dgvRequest.MasterTemplate.EnableFiltering = true;
            this.dgvRequest.MasterTemplate.ShowFilteringRow = false;
            this.dgvRequest.MasterTemplate.ShowGroupedColumns = true;
            this.dgvRequest.MasterTemplate.ShowHeaderCellButtons = true;
            gridViewSummaryItem.Aggregate = GridAggregateFunction.Count;
            gridViewSummaryItem.FormatString = "{0}";
            gridViewSummaryItem.Name = "RequestNo";
            this.dgvRequest.MasterTemplate.SummaryRowsBottom.Add(new GridViewSummaryRowItem(new GridViewSummaryItem[]
            {
                gridViewSummaryItem
            }));
            this.dgvRequest.MasterTemplate.ViewDefinition = viewDefinition;
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.ReadOnly = true;
            this.dgvRequest.ShowHeaderCellButtons = true;
            this.dgvRequest.Size = new System.Drawing.Size(784, 511);
            this.dgvRequest.TabIndex = 4;
            this.dgvRequest.Text = "dgvRequest";
            this.dgvRequest.CellFormatting += new CellFormattingEventHandler(this.dgvRequest_CellFormatting);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dgvRequest);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = nameof(frmResponder);
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "پاسخگو";
            this.WindowState = FormWindowState.Maximized;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize)this.dgvRequest.MasterTemplate).EndInit();
            ((ISupportInitialize)this.dgvRequest).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
