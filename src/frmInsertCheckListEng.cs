using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmInsertCheckListEng : Form
    {
        public frmInsertCheckListEng(int RequestNo, string EngName, int StepOrder, string IP, string HostName, bool CanEdit)
        {
        }
    }
}
