/*
 * Finds other running instances of a process by executable name through WMI Win32_Process queries,
 * and brings a found instance's main window to the front. Each lookup first takes an owner name
 * from one query. It then scans a second result set and returns the first process ID whose owner
 * equals that name (sameUser true) or differs from it (sameUser false), or 0 when none qualifies.
 * A non-zero ID from a lookup is what ActivateProcessMainWindow is given.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;   // for DllImport
using System.Security.Permissions;

namespace AutoUpdator
{
    public static class AlreadyRunningChecker
    {
        
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr handle);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr handle, int nCmd);

        /// <summary>
        /// The long ID is narrowed to int, and Process.GetProcessById throws if that ID no longer
        /// names a running process.
        /// </summary>
        public static void ActivateProcessMainWindow(long processId)
        {
            Process proc = Process.GetProcessById((int)processId);
            IntPtr handle = proc.MainWindowHandle;
            // A process with no main window has a zero handle, and then nothing is shown or
            // activated.
            if (handle != IntPtr.Zero)
            {
                ShowWindow(handle, 1);    // restore the window
                SetForegroundWindow(handle);   // activate the window
            }
        }

        /// <summary>
        /// Returns the ID of another process with this executable's name: one whose owner matches
        /// this process's owner when sameUser is true, or differs from it when false. It returns 0
        /// when none is found.
        /// </summary>
        public static long GetSameNameProcess(bool sameUser)
        {
            Process myself = Process.GetCurrentProcess();
            string myUserName = "";
            // This query picks only this process, by both name and ID, so the loop leaves
            // myUserName set to this process's owner.
            string query = "select * from Win32_Process where Name=\"" + myself.ProcessName + ".exe\" and ProcessID=" + myself.Id;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(objQuery);
            ManagementObjectCollection processList = searcher.Get();
            foreach (ManagementObject o in processList)
            {
                string[] s = new string[2];
                // GetOwner fills the argument array in place, and element 0 receives the user
                // name.
                o.InvokeMethod("GetOwner", s);
                myUserName = s[0];
            }
            // Excluding this process's ID means only other instances are compared against the
            // owner found above.
            query = "select * from Win32_Process where Name=\"" + myself.ProcessName + ".exe\" and ProcessID<>" + myself.Id;
            objQuery = new ObjectQuery(query);
            searcher = new ManagementObjectSearcher(objQuery);
            processList = searcher.Get();
            foreach (ManagementObject o in processList)
            {
                string[] s = new string[2];
                o.InvokeMethod("GetOwner", s);
                if ((s[0] == myUserName && sameUser == true) || (s[0] != myUserName && sameUser == false))
                    return (uint)o["ProcessID"];
            }
            return 0;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped, so the backslashes added for quotes
        /// are not doubled again; for example a"b becomes a\"b. A null value becomes an empty
        /// string.
        /// </summary>
        static string EscapeWql(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Works like GetSameNameProcess but takes the name as a parameter and does not exclude the
        /// current process. Both queries match the same name, so myUserName ends up as the owner of
        /// the last process listed by the first query, or stays empty when none runs.
        /// </summary>
        public static long GetProductNameProcess(bool sameUser, string productname)
        {
            string myUserName = "";
            string safeName = EscapeWql(productname);
            ObjectQuery objQuery = new ObjectQuery("select * from Win32_Process where Name=\"" + safeName + ".exe\"");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(objQuery);
            ManagementObjectCollection processList = searcher.Get();
            foreach (ManagementObject o in processList)
            {
                string[] s = new string[2];
                o.InvokeMethod("GetOwner", s);
                myUserName = s[0];
            }
            objQuery = new ObjectQuery("select * from Win32_Process where Name=\"" + safeName + ".exe\"");
            searcher = new ManagementObjectSearcher(objQuery);
            processList = searcher.Get();
            foreach (ManagementObject o in processList)
            {
                string[] s = new string[2];
                o.InvokeMethod("GetOwner", s);
                if ((s[0] == myUserName && sameUser == true) || (s[0] != myUserName && sameUser == false))
                    return (uint)o["ProcessID"];
            }
            return 0;
        }

    }
}
