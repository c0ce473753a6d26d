using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmRevokeRequest : Form
    {
        public frmRevokeRequest(int requestNo, int IsAdmin, string wfID, Guid UserID)
        {
        }
    }
}
