/*
 * Runs the GetShortPathName program under mono as a child process, feeds it one path on standard
 * input and compares all it prints. The executable is found from this source file's path, which
 * CallerFilePath supplies at compile time: two folders above this file's folder, then
 * out/GetShortPathName.exe.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace Tests.GetShortPathName
{
    public class GetShortPathNameTests
    {
        static string Convert(string path, [CallerFilePath] string source = "")
        {
            string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", "out", "GetShortPathName.exe"));
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", exe);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(start))
            {
                p.StandardInput.WriteLine(path);
                // Closing input ends the program's read, and the output is read to the end before
                // WaitForExit, so a full output pipe cannot stall the child.
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void PrintsTheShortPathOfAFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Long folder name " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // no 8.3 names here: the short path is the path itself
                Assert.Equal("Please enter the path that you wish to convert\nShort Path: " + dir + "\n", Convert(dir));
            }
            finally
            {
                // Removed even when the assertion fails; the folder stays empty, so a
                // non-recursive delete is enough.
                Directory.Delete(dir);
            }
        }

        [Fact]
        public void RejectsAMissingPath()
        {
            // A path that does not exist gets the prompt followed by the error line, with no short
            // path.
            Assert.Equal("Please enter the path that you wish to convert\nError, Invalid path\n",
                         Convert(Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N"))));
        }
    }
}
