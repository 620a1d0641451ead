/*
 * Entry point: sets up Windows Forms styling, runs the main form until it closes, then disposes
 * it.
 */
using System;
using System.Windows.Forms;

namespace PFS_HDD_Manager
{
    internal static class Module1
    {
        [STAThread]
        internal static int Main(string[] argv)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            PFSHDDManager.MainForm mainForm = new PFSHDDManager.MainForm();
            bool RunEnded = false;
            try
            {
                Application.Run(mainForm);
                RunEnded = true;
            }
            finally
            {
                // If Run throws, the form is disposed here before the exception leaves Main. A
                // normal exit disposes it after this block.
                if (!RunEnded)
                {
                    mainForm.Dispose();
                }
            }

            mainForm.Dispose();
            return 0;
        }
    }
}
