/*
 * Shows the comment string passed to the constructor in a read-only, scrollable multiline box.
 */
using System.Windows.Forms;

namespace SELDAREL
{
    public partial class frmViewFullComment : Form
    {
        public frmViewFullComment(string Comments)
        {
            InitializeComponent();
            txtFullComment.Text = Comments;

        }
    }
}
