/*
 * Decides at start-up whether to run. It refuses with a warning when another user already runs
 * this executable, switches to the existing window when the same user runs it, and otherwise opens
 * the main form.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AutoUpdator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {

            long pid;
            bool res;

            // Passing false looks for an instance owned by a different user. This check comes
            // first, so another user's copy blocks start-up even when this user also has one.
            pid = AlreadyRunningChecker.GetSameNameProcess(false);
            res = (pid == 0);
            if (!res)
            {
                MessageBox.Show("This application is already being run by another user." , "Dalroren Updator",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                pid = AlreadyRunningChecker.GetSameNameProcess(true);
                res = (pid == 0);
                if (!res)
                {
                    // Main then returns without starting a message loop, so this second process
                    // exits.
                    AlreadyRunningChecker.ActivateProcessMainWindow(pid);
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new frmAutoUpdator());
                }
            }
        }
    }
}
