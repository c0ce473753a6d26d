using System;

namespace SELDAREL.Tests
{
    /// <summary>Each test starts from the seeded database and disposes the main window it opens.</summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected frmMain main;

        protected MainWindowTest()
        {
            Db.Reset();
        }

        public virtual void Dispose()
        {
            if (main != null)
                main.Dispose();
        }

        /// <summary>Starts the main window as the program does and puts the user on the request's row.</summary>
        protected void Open(int request, string user = "admin", int isAdmin = 1)
        {
            main = Ui.Main(user, isAdmin);
            Ui.Select(main, "dgvRequest", request);
        }
    }
}
