/*
 * Fills the grid once, in the constructor, from SP_ListParaph for one request number; nothing here
 * refreshes it afterwards.
 */
using System.Windows.Forms;

namespace SELDAREL
{
    /// <summary>The request's paraphs, oldest first.</summary>
    public partial class frmParaphHistory : Form
    {
        public int Request_No = 0;

        public frmParaphHistory(int RequestNo)
        {
            InitializeComponent();
            Request_No = RequestNo;
            dgvParaph.DataSource = StoredProcedure.Table("SP_ListParaph", "@RequestNo", RequestNo);
        }
    }
}
