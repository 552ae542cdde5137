using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;

namespace Tests.SystemDictionary
{
    /// <summary>
    /// The dictionary reader and the workflow engine find their files beside the program
    /// (Application.StartupPath: Processes\, Resources\). Under the test host that is the SDK's
    /// folder, so a job runs in a small program of its own, started from a folder the test fills:
    /// the program loads Tests.dll and calls one static method that returns the text to check.
    /// </summary>
    public static class AppHost
    {
        const string HostSource = @"
using System; using System.Reflection;
static class Host {
    static int Main(string[] a) {
        try { Console.Write(Assembly.LoadFrom(a[0]).GetType(a[1]).GetMethod(a[2]).Invoke(null, null)); return 0; }
        catch (TargetInvocationException e) { Console.Write(e.InnerException.ToString()); return 1; }
    }
}";

        static string TestDir
        {
            // Not the assembly's location: the runner may load a shadow copy.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Runs type.method (static, no arguments) in the program, from a fresh folder holding
        /// Resources\ of the build, the given test data folder's files (Processes\ ...) and the
        /// program with FirebirdClientLibrary set; gives the exit code and the output.
        /// </summary>
        public static int Run(string dataFolder, string type, string method, out string output)
        {
            string app = MakeAppDir(dataFolder);
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "Host.exe") + "\" \"" + Path.Combine(TestDir, Path.GetFileName(typeof(AppHost).Assembly.Location)) + "\" " + type + " " + method);
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.WorkingDirectory = app;
                using (Process p = Process.Start(psi))
                {
                    output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode;
                }
            }
            finally
            {
                Directory.Delete(app, true);
            }
        }

        static string MakeAppDir(string dataFolder)
        {
            string app = Path.Combine(Path.GetTempPath(), "apphost_" + Path.GetRandomFileName());
            Copy(Path.Combine(TestDir, "Resources"), Path.Combine(app, "Resources"));
            Copy(Path.Combine(TestDir, dataFolder), app);
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateExecutable = true;
            cp.OutputAssembly = Path.Combine(app, "Host.exe");
            CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp, HostSource);
            if (cr.Errors.HasErrors)
            {
                throw new InvalidOperationException(cr.Errors[0].ToString());
            }
            File.WriteAllText(Path.Combine(app, "Host.exe.config"),
                "<configuration><appSettings><add key=\"FirebirdClientLibrary\" value=\"libfbclient.so.2\" /></appSettings></configuration>");
            return app;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
            {
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            }
            foreach (string d in Directory.GetDirectories(from))
            {
                Copy(d, Path.Combine(to, Path.GetFileName(d)));
            }
        }
    }
}
