using System.Windows.Forms;

namespace SELDAREL
{
    /// <summary>The request's circulation rows in order: step, user, date, time and direction.</summary>
    public partial class frmCirculationWorkFlow : Form
    {
        public int Request_No = 0;

        public frmCirculationWorkFlow(int RequestNo)
        {
            InitializeComponent();
            Request_No = RequestNo;
            dgvCirculation.DataSource = StoredProcedure.Table("SP_ListCirculationWorkFlow", "@RequestNo", RequestNo);
        }
    }
}
