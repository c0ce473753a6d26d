using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmExportCheckList : Form
    {
        public frmExportCheckList(int requestNo, int stepOrder, string engName, bool CanEdit)
        {
        }
    }
}
