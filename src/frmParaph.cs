using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmParaph : Form
    {
        public frmParaph(int requestNo, string engName, Guid UserID, bool CanEdit)
        {
        }
    }
}
