using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmUsers : Form
    {
        public frmUsers()
        {
        }
    }
}
