using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmNewNote : Form
    {
        public frmNewNote(Guid IDNote, Guid UserID, string UserName, bool edit)
        {
        }
    }
}
