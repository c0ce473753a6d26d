/*
 * Lets a user send a workflow request back to an earlier step, recording a comment, the target
 * step and a service location in the database. The constructor opens one connection, reads the
 * request's workflow ID and current step order from Tbl_RequestInfo, and fills cmbStepID with the
 * titles of the steps that order may return to. Picking a step resolves Step_ID, writes the target
 * order into the hidden lbStepOrder label and fills cmbLocation. Picking a location resolves
 * SL_ID. The Back button then reads these fields to insert a comment row and a circulation row,
 * updates the request and closes the form, and closing the form releases the connection. Every
 * query shares CmdMain and ConMain, so each reader is closed and leftover parameters are cleared
 * before the next command runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using MasoudCryptorEngine;
using FMessegeBox;
using Farsi;

namespace SELDAREL
{
	/// <summary>
	/// Keeps the request's state in public fields that the constructor and the event handlers fill.
	/// The steps must run in order: choose a step, then a location, then press Back, because each
	/// one reads what the one before it stored.
	/// </summary>
	public class frmBackRequest : System.Windows.Forms.Form
	{
		/// <summary>
		/// This single connection is opened in the constructor and closed in OnFormClosed, and
		/// every query on the form goes through it.
		/// </summary>
		public SqlConnection ConMain=new SqlConnection();
		/// <summary>
		/// Every query on the form reuses this command. Each handler overwrites CommandText and
		/// Parameters, so it must set both before executing, and it must close any reader it opens
		/// before another handler runs a query.
		/// </summary>
		public SqlCommand CmdMain=new SqlCommand();
		/// <summary>
		/// Holds only a prefix here. The constructor appends the decrypted setting, so the setting
		/// must contain everything that follows this prefix.
		/// </summary>
		public string ConnectionSELDAREL="Data Source=";
		public Guid UserID=Guid.Empty;
		/// <summary>
		/// Stays empty until a step is chosen. It then holds the StepID that Tbl_CIStep gives for
		/// the chosen title, and that value is written to both the circulation row and the request.
		/// </summary>
		public Guid Step_ID=Guid.Empty;
		public int IsAdmin;
		/// <summary>
		/// The key of the request. It is concatenated as a number into most of the queries below.
		/// </summary>
		public int Request_No;
		/// <summary>
		/// Read from Tbl_RequestInfo in the constructor and copied into every circulation row.
		/// </summary>
		public Guid Workflow_ID=Guid.Empty;
		/// <summary>
		/// The order the request is at now. It decides which target steps the constructor offers
		/// and which branch of the back-send runs. It is also stored in the circulation row as the
		/// order being left.
		/// </summary>
		public int Step_Order;
		/// <summary>
		/// Zero until a location is picked. cmbLocation_SelectedIndexChanged sets it, and it is
		/// written to the request by every back-send branch except the order 7 branch, which writes
		/// 2000.
		/// </summary>
		public int SL_ID;
		/// <summary>
		/// Chooses which fixed location title city 1 offers when the target is order 2 or order 7.
		/// </summary>
		public int District;
		/// <summary>
		/// Only the values 1 and 2 have branches in the step handler. Any other value leaves
		/// Step_ID, lbStepOrder and the location list as they were.
		/// </summary>
		public int City_ID;
		/// <summary>
		/// A hidden label that holds the target order as text. Each step branch sets it, and the
		/// back-send parses it with int.Parse when it updates the request.
		/// </summary>
		private System.Windows.Forms.Label lbStepOrder;
		/// <summary>
		/// Disabled until a step is chosen. A location is required by every back-send branch except
		/// the ones for orders 7 and 6.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbLocation;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Lists target step titles. The title is the key used to look up StepID, so if a title
		/// appears twice in Tbl_CIStep, the first row the reader returns is used.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbStepID;
		private System.Windows.Forms.Label label2;
		private Glass.GlassButton btnBack;
		/// <summary>
		/// The comment is required by every back-send branch and is sent as a parameter, not
		/// concatenated into the SQL.
		/// </summary>
		private System.Windows.Forms.TextBox txtBackComment;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Lists the subjects of the current user's saved notes. Choosing one replaces the comment
		/// text.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbUserNote;
		private System.Windows.Forms.CheckBox chkUserNote;
		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// The order of steps here matters. The connection must be open before InitUserNote and the
		/// request query run, and each reader must be closed before the next query. If no row
		/// exists for the request number, DR.Read's result is not checked, so reading WorkFlowID
		/// throws.
		/// </summary>
		public frmBackRequest(int RequestNo,Guid User_ID,int District,int CityID)
		{
			InitializeComponent();
			// Appends the decrypted connection setting to the prefix already held in the field.
			ConnectionSELDAREL+=CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(),true);
			ConMain.ConnectionString=ConnectionSELDAREL;
			ConMain.Open();
			CmdMain.Connection=ConMain;
			Request_No=RequestNo;
			UserID=User_ID;
			City_ID=CityID;
			this.District=District;
			// Runs before the request query. It closes its own reader, which the next
			// ExecuteReader on this connection needs.
			InitUserNote();
			CmdMain.CommandText="Select * From Tbl_RequestInfo Where RequestNo=" + Request_No;
			SqlDataReader DR=CmdMain.ExecuteReader();
			DR.Read();
			// Guid.Parse throws if the column is null or does not hold GUID text. int.Parse on the
			// next line throws in the same way for StepOrder.
			Workflow_ID=Guid.Parse(DR["WorkFlowID"].ToString().Trim());
			Step_Order=int.Parse(DR["StepOrder"].ToString().Trim());
			DR.Close();
			// Maps the current order to the orders it may return to: 2 goes to 1 or 3, 7 to 13, 12
			// to 2, 13 to 12, and 14 to 7. Distinct removes titles that repeat in the view, and
			// only activated steps are listed. Any other order leaves the list empty, so no step
			// can be chosen.
			switch(Step_Order)
			{
				case 2:
					cmbStepID.Items.Clear();
					// For example, a request at order 2 gets every active title whose order is 1
					// or 3, so both earlier steps appear in one list.
					CmdMain.CommandText="Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder IN(1,3) And Activated=1";
					SqlDataReader DR1=CmdMain.ExecuteReader();
					while(DR1.Read())
					{
						cmbStepID.Items.Add(DR1["Step_Title"].ToString().Trim());
					}
					DR1.Close();
					break;
				case 7:
					cmbStepID.Items.Clear();
					CmdMain.CommandText="Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=13 And Activated=1";
					SqlDataReader DR2=CmdMain.ExecuteReader();
					while(DR2.Read())
					{
						cmbStepID.Items.Add(DR2["Step_Title"].ToString().Trim());
					}
					DR2.Close();
					break;
				case 12:
					cmbStepID.Items.Clear();
					CmdMain.CommandText="Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=2 And Activated=1";
					SqlDataReader DR3=CmdMain.ExecuteReader();
					while(DR3.Read())
					{
						cmbStepID.Items.Add(DR3["Step_Title"].ToString().Trim());
					}
					DR3.Close();
					break;
				case 13:
					cmbStepID.Items.Clear();
					CmdMain.CommandText="Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=12 And Activated=1";
					SqlDataReader DR4=CmdMain.ExecuteReader();
					while(DR4.Read())
					{
						cmbStepID.Items.Add(DR4["Step_Title"].ToString().Trim());
					}
					DR4.Close();
					break;
				case 14:
					cmbStepID.Items.Clear();
					CmdMain.CommandText="Select Distinct Step_Title From VW_WorkFlowByStep Where StepOrder=7 And Activated=1";
					SqlDataReader DR5=CmdMain.ExecuteReader();
					while(DR5.Read())
					{
						cmbStepID.Items.Add(DR5["Step_Title"].ToString().Trim());
					}
					DR5.Close();
					break;
				default:
					cmbStepID.Items.Clear();
					break;
			}
		}
		/// <summary>
		/// Turns the chosen title into Step_ID, then sets lbStepOrder to that step's order and
		/// fills the location list to match. The city 1 and city 2 blocks run the same lookups.
		/// They differ only in the fixed titles offered for orders 2 and 7. The title lookup reads
		/// the first row without checking that one exists, so a title missing from Tbl_CIStep
		/// throws.
		/// </summary>
		private void cmbStepID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty selection disables the location list and returns before any lookup. Step_ID
			// and lbStepOrder keep the values from the previous choice.
			if(cmbStepID.Text.ToString().Trim()=="")
			{
				cmbLocation.Enabled=false;
				return;
			}
			//For City 1
			if(City_ID==1)
			{
				cmbLocation.Enabled=true;
				CmdMain.CommandText="Select * From Tbl_CIStep Where Step_Title=@StepTitle";
				// Removes any parameter left by an earlier handler before adding this one, because
				// CmdMain is shared.
				CmdMain.Parameters.Clear();
				CmdMain.Parameters.AddWithValue("@StepTitle",cmbStepID.Text.ToString().Trim());
				SqlDataReader DR=CmdMain.ExecuteReader();
				DR.Read();
				Step_ID=Guid.Parse(DR["StepID"].ToString().Trim());
				DR.Close();
				// Cleared again so the concatenated location queries below run with no leftover
				// parameter.
				CmdMain.Parameters.Clear();
				// Every step the constructor offers has a branch below. A step ID that matches none
				// leaves lbStepOrder and the location list as the previous selection set them.
				if(Step_ID==Guid.Parse("BD55A085-BDF3-4AFD-AAA0-8B37C0417D7F"))
				{
					// Each branch clears the list first, so switching from one step to another
					// never mixes the locations of two choices.
					cmbLocation.Items.Clear();
					lbStepOrder.Text="1";
					// Offers only the request's initial location. Top 1 keeps the list to a single
					// entry.
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
				//Step: CHK_Access_Router 3
				else if(Step_ID==Guid.Parse("4C7CF965-5F1E-4319-9A54-434865AB4BE4"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="3";
					// For order 3 the choices come from VW_BackServiceLocation for this request.
					// Distinct applies to the whole row, so the same ServiceLocation title appears
					// twice if it comes with two SLID values.
					CmdMain.CommandText="SELECT Distinct RequestNo,SLID,ServiceLocation FROM VW_BackServiceLocation Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["ServiceLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
				//Queue 5-1-1
				else if(Step_ID==Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="2";
					// District is the one passed to the constructor. Codes 1 to 4 and 9 each give
					// one fixed location title, and any other code leaves the list empty, so a
					// send that requires a location cannot pass. These titles must match SL_Title
					// in Tbl_ServiceLocation exactly, since cmbLocation_SelectedIndexChanged looks
					// up SL_ID by title.
					switch(District)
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
				//Step: Queue 7-1
				else if(Step_ID==Guid.Parse("FB46C78B-7F27-4DC4-AF13-2A7BF5400BB0"))
				{
					// Uses the same district mapping as the order 2 branch above. Order 7 is the
					// target when going back from order 14, and that back-send requires a
					// location.
					cmbLocation.Items.Clear();
					lbStepOrder.Text="7";
					switch(District)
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
				//Step: Queue 13-1
				else if(Step_ID==Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
				{
					// Order 13 is the target when going back from order 7. That back-send needs no
					// location and writes SL_ID 2000, so the list is disabled here but not
					// cleared.
					cmbLocation.Enabled=false;
					lbStepOrder.Text="13";
				}
				//Step: Queue 12-1
				else if(Step_ID==Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
				{
					// Order 12 is the target when going back from order 13. It offers the initial
					// location, as the order 1 branch does.
					cmbLocation.Items.Clear();
					lbStepOrder.Text="12";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
			}
			//For City 2
			if(City_ID==2)
			{
				// Runs the same step lookup and branches as the city 1 block. Only the fixed
				// titles for orders 2 and 7 differ.
				cmbLocation.Enabled=true;
				CmdMain.CommandText="Select * From Tbl_CIStep Where Step_Title=@StepTitle";
				CmdMain.Parameters.Clear();
				CmdMain.Parameters.AddWithValue("@StepTitle",cmbStepID.Text.ToString().Trim());
				SqlDataReader DR=CmdMain.ExecuteReader();
				DR.Read();
				Step_ID=Guid.Parse(DR["StepID"].ToString().Trim());
				DR.Close();
				CmdMain.Parameters.Clear();
				if(Step_ID==Guid.Parse("BD55A085-BDF3-4AFD-AAA0-8B37C0417D7F"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="1";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
				//Step: CHK_Access_Router 3
				else if(Step_ID==Guid.Parse("4C7CF965-5F1E-4319-9A54-434865AB4BE4"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="3";
					CmdMain.CommandText="SELECT Distinct RequestNo,SLID,ServiceLocation FROM VW_BackServiceLocation Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["ServiceLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
				//Queue 5-1-1
				else if(Step_ID==Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="2";
					// City 2 ignores District and offers this one title for order 2.
					cmbLocation.Items.Add("شهرداري حميديا");

				}
				//Step: Queue 7-1
				else if(Step_ID==Guid.Parse("FB46C78B-7F27-4DC4-AF13-2A7BF5400BB0"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="7";
					// The same single title is offered for target order 7.
					cmbLocation.Items.Add("شهرداري حميديا");
				}
				//Step: Queue 13-1
				else if(Step_ID==Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
				{
					cmbLocation.Enabled=false;
					lbStepOrder.Text="13";
				}
				//Step: Queue 12-1
				else if(Step_ID==Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="12";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
			}
		}

		/// <summary>
		/// Same flow as cmbStepID_SelectedIndexChanged, with an extra branch for target order 6.
		/// A final branch treats every other step ID as order 5.
		/// </summary>
		private void ChangecmbStepIDOld()
		{
			// Like the handler above, an empty selection returns before Step_ID is looked up.
			if(cmbStepID.Text.ToString().Trim()=="")
			{
				cmbLocation.Enabled=false;
				return;
			}
			//For City 1
			if(City_ID==1)
			{
				cmbLocation.Enabled=true;
				CmdMain.CommandText="Select * From Tbl_CIStep Where Step_Title=@StepTitle";
				CmdMain.Parameters.Clear();
				CmdMain.Parameters.AddWithValue("@StepTitle",cmbStepID.Text.ToString().Trim());
				SqlDataReader DR=CmdMain.ExecuteReader();
				DR.Read();
				Step_ID=Guid.Parse(DR["StepID"].ToString().Trim());
				DR.Close();
				CmdMain.Parameters.Clear();
				//Step: SecurityBase 1
				if(Step_ID==Guid.Parse("BD55A085-BDF3-4AFD-AAA0-8B37C0417D7F"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="1";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DR1=CmdMain.ExecuteReader();
					while(DR1.Read())
					{
						cmbLocation.Items.Add(DR1["InitialLocation"].ToString().Trim());
					}
					DR1.Close();
				}
					//Step: CHK_Access_Router 3
				else if(Step_ID==Guid.Parse("4C7CF965-5F1E-4319-9A54-434865AB4BE4"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="3";
					CmdMain.CommandText="SELECT Distinct RequestNo,SLID,ServiceLocation FROM VW_BackServiceLocation Where RequestNo=" + Request_No;
					SqlDataReader DR1=CmdMain.ExecuteReader();
					while(DR1.Read())
					{
						cmbLocation.Items.Add(DR1["ServiceLocation"].ToString().Trim());
					}
					DR1.Close();
				}
				//Queue 5-1-1
				else if(Step_ID==Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="2";
					switch(District)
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
					//Step: Queue 13-1
				else if(Step_ID==Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
				{
					cmbLocation.Enabled=false;
					lbStepOrder.Text="13";
				}

					//Step: Queue 6-1
				else if(Step_ID==Guid.Parse("A14F1A63-BE37-4CD3-947E-E1BF16190E09"))
				{
					// Target order 6 offers the request's initial location, as the branches for
					// orders 1 and 12 do.
					cmbLocation.Items.Clear();
					lbStepOrder.Text="6";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
					//Step: Queue 12-1
				else if(Step_ID==Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="12";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
					//Step: Queue 5-1
				else
				{
					// This else takes every step ID not matched above, so the method always sets
					// lbStepOrder once the title lookup succeeds.
					cmbLocation.Items.Clear();
					lbStepOrder.Text="5";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
			}

			if(City_ID==2)
			{
				// Repeats the city 1 branches, with the single fixed title for order 2 instead of
				// the district mapping.
				cmbLocation.Enabled=true;
				//For City 2
				CmdMain.CommandText="Select * From Tbl_CIStep Where Step_Title=@StepTitle";
				CmdMain.Parameters.Clear();
				CmdMain.Parameters.AddWithValue("@StepTitle",cmbStepID.Text.ToString().Trim());
				SqlDataReader DR=CmdMain.ExecuteReader();
				DR.Read();
				Step_ID=Guid.Parse(DR["StepID"].ToString().Trim());
				DR.Close();
				CmdMain.Parameters.Clear();
				//Step: SecurityBase 1
				if(Step_ID==Guid.Parse("BD55A085-BDF3-4AFD-AAA0-8B37C0417D7F"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="1";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DR1=CmdMain.ExecuteReader();
					while(DR1.Read())
					{
						cmbLocation.Items.Add(DR1["InitialLocation"].ToString().Trim());
					}
					DR1.Close();
				}
					//Step: CHK_Access_Router 3
				else if(Step_ID==Guid.Parse("4C7CF965-5F1E-4319-9A54-434865AB4BE4"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="3";
					CmdMain.CommandText="SELECT Distinct RequestNo,SLID,ServiceLocation FROM VW_BackServiceLocation Where RequestNo=" + Request_No;
					SqlDataReader DR1=CmdMain.ExecuteReader();
					while(DR1.Read())
					{
						cmbLocation.Items.Add(DR1["ServiceLocation"].ToString().Trim());
					}
					DR1.Close();
				}
					//Queue 5-1-1
				else if(Step_ID==Guid.Parse("5BCD4EF6-34BF-48CC-A5EF-19C97ACD5814"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="2";
					cmbLocation.Items.Add("شهرداري حميديا");

				}
					//Step: Queue 13-1
				else if(Step_ID==Guid.Parse("5AE70C59-5023-4A16-8AB8-25B959827E36"))
				{
					cmbLocation.Enabled=false;
					lbStepOrder.Text="13";
				}

					//Step: Queue 6-1
				else if(Step_ID==Guid.Parse("A14F1A63-BE37-4CD3-947E-E1BF16190E09"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="6";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
					//Step: Queue 12-1
				else if(Step_ID==Guid.Parse("E76521E2-A464-4D8D-BBA0-DF097E33F36D"))
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="12";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}
					//Step: Queue 5-1
				else
				{
					cmbLocation.Items.Clear();
					lbStepOrder.Text="5";
					CmdMain.CommandText="Select Top 1 InitialLocation From VW_RequestInfo Where RequestNo=" + Request_No;
					SqlDataReader DRLocation=CmdMain.ExecuteReader();
					while(DRLocation.Read())
					{
						cmbLocation.Items.Add(DRLocation["InitialLocation"].ToString().Trim());
					}
					DRLocation.Close();
				}

			}
		}

		/// <summary>
		/// Turns the chosen location title into SL_ID, the value later written to Tbl_RequestInfo.
		/// Top 1 takes one row if titles repeat. If no title matches, reading SL_ID throws and
		/// SL_ID keeps its previous value.
		/// </summary>
		private void cmbLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CmdMain.CommandText="Select Top 1 SL_ID From Tbl_ServiceLocation Where SL_Title=@SLTitle";
			CmdMain.Parameters.Clear();
			CmdMain.Parameters.AddWithValue("@SLTitle",cmbLocation.Text.ToString().Trim());
			SqlDataReader DR=CmdMain.ExecuteReader();
			DR.Read();
			SL_ID=int.Parse(DR["SL_ID"].ToString().Trim());
			DR.Close();
			CmdMain.Parameters.Clear();
		}

		/// <summary>
		/// Hands off to BackSendRequestNew, which does all the validation and the writes.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			BackSendRequestNew();
		}

		/// <summary>
		/// Checks the form for the request's current order, then writes in a fixed sequence: the
		/// comment, then the circulation record, then the update that moves the request. Each order
		/// has its own if, not an else-if, but at most one can match because Step_Order does not
		/// change here. Orders with no branch, such as 3 or 5, do nothing and leave the form open.
		/// </summary>
		private void BackSendRequestNew()
			{
				//Get Database Date and Time
				CmdMain.CommandText="SELECT GETDATE()";
				// Reads the clock once from the database server, so every row of one back-send
				// gets the same server timestamp.
				DateTime DTNow=(DateTime)CmdMain.ExecuteScalar();
				// ShamsiDate.MiladiToShamsi turns the server time into the date string stored in
				// CommentDate and CirculationDate.
				string PersianDate=ShamsiDate.MiladiToShamsi(DTNow).ToString().Trim();
				// Each part is padded to two digits, so 9:05:03 becomes 09:05:03. Fractions of a
				// second are dropped.
				string PersianTime=DTNow.Hour.ToString("00").Trim() + ":" + DTNow.Minute.ToString("00").Trim() + ":" + DTNow.Second.ToString("00").Trim();
			
			//SR 1-3-4
			if((Step_Order==1) || (Step_Order==4) || (Step_Order==8) || (Step_Order==9))
			{
				FarsiMessegeBox.Show("کاربر گرامی درخواست در این مرحله امکان برگشت ندارد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Information);
			}

			//SecurityBack 1
				if(Step_Order==2)
				{
					if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
					{
						FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
						return;
					}
					else
					{
						// UserID goes into the UserComment column. Only the comment text is passed
						// as a parameter; the other values are concatenated into the SQL.
						CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
							"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
						CmdMain.Parameters.Clear();
						CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
						CmdMain.ExecuteNonQuery();
						// Cleared so the next command, which uses no parameters, starts empty.
						CmdMain.Parameters.Clear();
						// Records the move. StepOrder holds the order being left (Step_Order),
						// while StepID holds the target chosen in cmbStepID. SendStatus is 1 on
						// every back-send.
						CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
							"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
						CmdMain.ExecuteNonQuery();
						// Moves the request. The target order comes from lbStepOrder, and
						// SL_ID_Send is reset to 0. For example, going back from order 12 to the
						// order 2 step writes StepOrder=2 along with the chosen location's SL_ID.
						// The three writes are not in one transaction, so if this update fails,
						// the two rows inserted above stay.
						CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
						CmdMain.ExecuteNonQuery();
						// Closing fires OnFormClosed, which closes the connection. The later ifs
						// in this method do not match, so no query runs after the close.
						this.Close();
					}
				}

				//Inquiry Queue 7
				if(Step_Order==7)
				{
					// Order 7 needs no location, because its only target is order 13, and that
					// branch disables cmbLocation.
					if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="")
					{
						FarsiMessegeBox.Show("کاربر گرامی  مرحله و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
						return;
					}
					else
					{
						CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
							"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
						CmdMain.Parameters.Clear();
						CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
						CmdMain.ExecuteNonQuery();
						CmdMain.Parameters.Clear();
						CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
							"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
						CmdMain.ExecuteNonQuery();
						// SL_ID is fixed at 2000 here, not taken from a chosen location.
						CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=2000,SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
						CmdMain.ExecuteNonQuery();
						this.Close();
					}
				}

				//Aproval Schedule Queue 12
				if(Step_Order==12)
				{
					// Order 12 goes back to the order 2 step, whose location list comes from
					// District, or from the single title for city 2.
					if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
					{
						FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
						return;
					}
					else
					{
						CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
							"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
						CmdMain.Parameters.Clear();
						CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
						CmdMain.ExecuteNonQuery();
						CmdMain.Parameters.Clear();
						CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
							"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
						CmdMain.ExecuteNonQuery();
						CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
						CmdMain.ExecuteNonQuery();
						this.Close();
					}
				}

				//DeliveryApproval Queue 13
				if(Step_Order==13)
				{
					// Order 13 goes back to order 12, which offers the request's initial location.
					if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
					{
						FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
						return;
					}
					else
					{
						CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
							"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
						CmdMain.Parameters.Clear();
						CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
						CmdMain.ExecuteNonQuery();
						CmdMain.Parameters.Clear();
						CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
							"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
						CmdMain.ExecuteNonQuery();
						CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
						CmdMain.ExecuteNonQuery();
						this.Close();
					}
				}
				//Permit Queue 14
				if(Step_Order==14)
				{
					// Order 14 goes back to order 7, whose location list comes from District, or
					// from the single title for city 2.
					if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
					{
						FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
						return;
					}
					else
					{
						CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
							"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
						CmdMain.Parameters.Clear();
						CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
						CmdMain.ExecuteNonQuery();
						CmdMain.Parameters.Clear();
						CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
							"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
						CmdMain.ExecuteNonQuery();
						CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
						CmdMain.ExecuteNonQuery();
						this.Close();
					}
				}
		}

		/// <summary>
		/// Same sequence as BackSendRequestNew, also covering current orders 3, 5 and 6. Order 6,
		/// like order 7, does not require a location.
		/// </summary>
		private void BackSendRequestOld()
		{
			//Get Database Date and Time
			CmdMain.CommandText="SELECT GETDATE()";
			// Reads the server clock once, as BackSendRequestNew does, and formats the date and
			// time the same way.
			DateTime DTNow=(DateTime)CmdMain.ExecuteScalar();
			string PersianDate=ShamsiDate.MiladiToShamsi(DTNow).ToString().Trim();
			string PersianTime=DTNow.Hour.ToString("00").Trim() + ":" + DTNow.Minute.ToString("00").Trim() + ":" + DTNow.Second.ToString("00").Trim();
			
			//SR 1-3-4
			if((Step_Order==1) || (Step_Order==4) || (Step_Order==8) || (Step_Order==9))
			{
				FarsiMessegeBox.Show("کاربر گرامی درخواست در این مرحله امکان برگشت ندارد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Information);
			}

			//SecurityBack 1
			if(Step_Order==3)
			{
				// The constructor's switch has no case for order 3, so cmbStepID is empty for it
				// and this check stops with the warning.
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					MessageBox.Show(SL_ID.ToString());
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}
			if(Step_Order==2)
			{
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}

			//View Control Queue 5
			if(Step_Order==5)
			{
				// Order 5 requires a location, like order 2. As with order 3, the constructor
				// lists no target steps for it.
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" ||  cmbLocation.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}

			//View Control Queue 6
			if(Step_Order==6)
			{
				if(txtBackComment.Text.Trim()=="" ||  cmbStepID.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					// Unlike the order 7 branch, order 6 still writes SL_ID, which is either the
					// last picked location or 0.
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}

			//Inquiry Queue 7
			if(Step_Order==7)
			{
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					// Writes the same fixed 2000 as the order 7 branch in BackSendRequestNew.
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=2000,SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}

			//Aproval Schedule Queue 12
			if(Step_Order==12)
			{
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}

			//DeliveryApproval Queue 13
			if(Step_Order==13)
			{
				if(txtBackComment.Text.Trim()=="" || cmbStepID.Text.ToString().Trim()=="" || cmbLocation.Text.ToString().Trim()=="")
				{
					FarsiMessegeBox.Show("کاربر گرامی  مرحله و مکان و توضیحات برگشت باید تکمیل گردد","توجه",FMessegeBoxButtons.OK,FMessegeBoxIcons.Warning);
					return;
				}
				else
				{
					CmdMain.CommandText="INSERT INTO Tbl_WorkFlowComments(RequestNo,UserComment,CommentDate,CommentTime,Comments)" +
						"VALUES(" + Request_No + ",'" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',@Comments)";
					CmdMain.Parameters.Clear();
					CmdMain.Parameters.AddWithValue("@Comments",txtBackComment.Text.ToString().Trim());
					CmdMain.ExecuteNonQuery();
					CmdMain.Parameters.Clear();
					CmdMain.CommandText="INSERT INTO Tbl_CirculationWorkFlow(RequestNo,WorkFlowID,StepOrder,StepID,User_ID,CirculationDate,CirculationTime,SendStatus)" + 
						"VALUES(" + Request_No + ",'" + Workflow_ID.ToString() + "'," + Step_Order + ",'" + Step_ID.ToString() + "','" + UserID.ToString() + "','" + PersianDate + "','" + PersianTime + "',1)";
					CmdMain.ExecuteNonQuery();
					CmdMain.CommandText="Update Tbl_RequestInfo Set SL_ID=" + SL_ID + ",SL_ID_Send=0,StepID='" + Step_ID.ToString() + "',StepOrder=" + int.Parse(lbStepOrder.Text.ToString().Trim()) + " Where RequestNo=" + Request_No;
					CmdMain.ExecuteNonQuery();
					this.Close();
				}
			}
		}

		/// <summary>
		/// Only enables or disables the note list. Unchecking it does not clear text already copied
		/// into the comment box.
		/// </summary>
		private void chkUserNote_CheckedChanged(object sender, EventArgs e)
		{
			if(chkUserNote.Checked)
				cmbUserNote.Enabled=true;
			else
				cmbUserNote.Enabled=false;
		}

		/// <summary>
		/// Fills the note list with this user's subjects in sorted order. The constructor calls it
		/// once the connection is open. UserID is written inside the quotes as a hyphenated GUID.
		/// </summary>
		private void InitUserNote()
		{
			cmbUserNote.Items.Clear();
			CmdMain.CommandText="Select SubjectNoteUser From Tbl_Note Where UserID='" + UserID + "' Order By SubjectNoteUser";
			SqlDataReader DR=CmdMain.ExecuteReader();
			while(DR.Read())
			{
				cmbUserNote.Items.Add(DR["SubjectNoteUser"].ToString().Trim());
			}
			DR.Close();
		}

		/// <summary>
		/// Copies the saved note for the chosen subject into txtBackComment, replacing anything
		/// already typed. If no row matches, reading NoteUser throws.
		/// </summary>
		private void cmbUserNote_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmdMain.CommandText="Select Top 1 NoteUser From Tbl_Note Where UserID='" + UserID + "' And SubjectNoteUser=@SubjectNoteUser";
			CmdMain.Parameters.Clear();
			CmdMain.Parameters.AddWithValue("@SubjectNoteUser",cmbUserNote.Text.ToString());
			SqlDataReader DR=CmdMain.ExecuteReader();
			DR.Read();
			txtBackComment.Text=DR["NoteUser"].ToString().Trim();
			DR.Close();
			CmdMain.Parameters.Clear();
		}

		/// <summary>
		/// The form is shown once and dropped, so the connection opened in the constructor is
		/// released when it closes.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Runs before the base handler, so FormClosed subscribers already see the connection
			// closed.
			ConMain.Close();
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Disposes only the designer's components. The connection is closed in OnFormClosed, not
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the right-to-left layout and wires the handlers for step selection, location
		/// selection, the note check box and list, and the Back button. cmbLocation and cmbUserNote
		/// start disabled. Every list is a DropDownList, so its Text is always either empty or an
		/// item the code added. lbStepOrder is hidden and starts at 0, which is the value the
		/// back-send parses if no step branch has set it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmBackRequest));
			this.lbStepOrder=new System.Windows.Forms.Label();
			this.cmbLocation=new System.Windows.Forms.ComboBox();
			this.label3=new System.Windows.Forms.Label();
			this.cmbStepID=new System.Windows.Forms.ComboBox();
			this.label2=new System.Windows.Forms.Label();
			this.btnBack=new Glass.GlassButton();
			this.txtBackComment=new System.Windows.Forms.TextBox();
			this.label1=new System.Windows.Forms.Label();
			this.cmbUserNote=new System.Windows.Forms.ComboBox();
			this.chkUserNote=new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lbStepOrder
			// 
			this.lbStepOrder.AutoSize=true;
			this.lbStepOrder.Location=new System.Drawing.Point(538,11);
			this.lbStepOrder.Name="lbStepOrder";
			this.lbStepOrder.Size=new System.Drawing.Size(13,13);
			this.lbStepOrder.TabIndex=13;
			this.lbStepOrder.Text="0";
			this.lbStepOrder.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.lbStepOrder.Visible=false;
			// 
			// cmbLocation
			// 
			this.cmbLocation.Cursor=System.Windows.Forms.Cursors.Hand;
			this.cmbLocation.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLocation.Enabled=false;
			this.cmbLocation.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.cmbLocation.FormattingEnabled=true;
			this.cmbLocation.Location=new System.Drawing.Point(10,7);
			this.cmbLocation.Name="cmbLocation";
			this.cmbLocation.Size=new System.Drawing.Size(192,21);
			this.cmbLocation.TabIndex=8;
			this.cmbLocation.SelectedIndexChanged+=new System.EventHandler(this.cmbLocation_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize=true;
			this.label3.Location=new System.Drawing.Point(202,11);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(33,13);
			this.label3.TabIndex=12;
			this.label3.Text="مکان:";
			this.label3.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbStepID
			// 
			this.cmbStepID.Cursor=System.Windows.Forms.Cursors.Hand;
			this.cmbStepID.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStepID.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.cmbStepID.FormattingEnabled=true;
			this.cmbStepID.Location=new System.Drawing.Point(241,7);
			this.cmbStepID.Name="cmbStepID";
			this.cmbStepID.Size=new System.Drawing.Size(252,21);
			this.cmbStepID.TabIndex=6;
			this.cmbStepID.SelectedIndexChanged+=new System.EventHandler(this.cmbStepID_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Location=new System.Drawing.Point(493,11);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(39,13);
			this.label2.TabIndex=10;
			this.label2.Text="مرحله:";
			this.label2.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnBack
			// 
			this.btnBack.Cursor=System.Windows.Forms.Cursors.Hand;
			this.btnBack.Location=new System.Drawing.Point(498,186);
			this.btnBack.Name="btnBack";
			this.btnBack.Size=new System.Drawing.Size(75,30);
			this.btnBack.TabIndex=11;
			this.btnBack.Text="برگشت";
			this.btnBack.Click+=new System.EventHandler(this.btnBack_Click);
			// 
			// txtBackComment
			// 
			this.txtBackComment.Location=new System.Drawing.Point(10,58);
			this.txtBackComment.Multiline=true;
			this.txtBackComment.Name="txtBackComment";
			this.txtBackComment.ScrollBars=System.Windows.Forms.ScrollBars.Both;
			this.txtBackComment.Size=new System.Drawing.Size(482,158);
			this.txtBackComment.TabIndex=9;
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Location=new System.Drawing.Point(493,58);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(89,13);
			this.label1.TabIndex=7;
			this.label1.Text="توضیحات برگشت:";
			this.label1.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbUserNote
			// 
			this.cmbUserNote.Cursor=System.Windows.Forms.Cursors.Hand;
			this.cmbUserNote.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUserNote.Enabled=false;
			this.cmbUserNote.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.cmbUserNote.FormattingEnabled=true;
			this.cmbUserNote.Location=new System.Drawing.Point(10,32);
			this.cmbUserNote.Name="cmbUserNote";
			this.cmbUserNote.Size=new System.Drawing.Size(482,21);
			this.cmbUserNote.TabIndex=15;
			this.cmbUserNote.SelectedIndexChanged+=new System.EventHandler(this.cmbUserNote_SelectedIndexChanged);
			// 
			// chkUserNote
			// 
			this.chkUserNote.AutoSize=true;
			this.chkUserNote.Cursor=System.Windows.Forms.Cursors.Hand;
			this.chkUserNote.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.chkUserNote.Location=new System.Drawing.Point(478,34);
			this.chkUserNote.Name="chkUserNote";
			this.chkUserNote.Size=new System.Drawing.Size(93,18);
			this.chkUserNote.TabIndex=14;
			this.chkUserNote.Text="توضيحات من:";
			this.chkUserNote.UseVisualStyleBackColor=true;
			this.chkUserNote.CheckedChanged+=new System.EventHandler(this.chkUserNote_CheckedChanged);
			// 
			// frmBackRequest
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.Color.WhiteSmoke;
			this.ClientSize=new System.Drawing.Size(584,227);
			this.Controls.Add(this.cmbUserNote);
			this.Controls.Add(this.chkUserNote);
			this.Controls.Add(this.lbStepOrder);
			this.Controls.Add(this.cmbLocation);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbStepID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.txtBackComment);
			this.Controls.Add(this.label1);
			this.Font=new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(178)));
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="frmBackRequest";
			this.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="برگشت درخواست";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
