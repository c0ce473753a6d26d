using System;
using System.Windows.Forms;

namespace SELDAREL
{
    internal static class Program
    {
        /// <summary>
        /// SELDAREL.exe &lt;user name&gt; &lt;1 for admin, else 0&gt;
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(new frmMain(args[0], int.Parse(args[1])));
        }
    }
}
