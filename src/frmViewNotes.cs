using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmViewNotes : Form
    {
        public frmViewNotes(Guid UserID, string UserName)
        {
        }
    }
}
