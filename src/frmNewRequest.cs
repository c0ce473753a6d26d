using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmNewRequest : Form
    {
        public frmNewRequest(Guid UserID, int SLID, string IP)
        {
        }
    }
}
