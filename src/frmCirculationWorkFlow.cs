using System;
using System.Windows.Forms;

namespace SELDAREL
{
    // Placeholder until its own issue writes the form.
    public class frmCirculationWorkFlow : Form
    {
        public frmCirculationWorkFlow(int requestNo)
        {
        }
    }
}
