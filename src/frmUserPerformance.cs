using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmUserPerformance : Form
    {
        public frmUserPerformance(string userName, int SLID, int IsAdmin)
        {
        }
    }
}
