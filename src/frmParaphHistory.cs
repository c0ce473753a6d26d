using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmParaphHistory : Form
    {
        public frmParaphHistory(int requestNo)
        {
        }
    }
}
