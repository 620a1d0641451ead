using System;
using System.Windows.Forms;

namespace PFS_HDD_Manager
{
    internal static class Module1
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for clipboard and
        /// dialogs.
        /// </summary>
        [STAThread]
        internal static int Main(string[] argv)
        {
            // Holds the form only once Run starts, so the finally block has nothing to dispose if
            // construction is the step that throws.
            PFSHDDManager.MainForm mainForm = null;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            PFSHDDManager.MainForm mainForm2 = new PFSHDDManager.MainForm();
            bool flag = false;
            try
            {
                mainForm = mainForm2;
                Application.Run(mainForm);
                flag = true;
            }
            finally
            {
                // Disposes here only when Run threw; on normal exit the dispose after the finally
                // handles it instead.
                if (!flag)
                {
                    ((System.IDisposable)mainForm)?.Dispose();
                }
            }

            ((System.IDisposable)mainForm)?.Dispose();
            return 0;
        }
    }
}
