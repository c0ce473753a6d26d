using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmChangePassword : Form
    {
        public frmChangePassword(Guid UserID)
        {
        }
    }
}
