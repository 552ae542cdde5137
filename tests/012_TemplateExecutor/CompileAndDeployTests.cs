/*
 * Runs the CompileAndDeploy executor the way the designer does and checks what it compiles and
 * reports. RunInDesignerFolder builds a small host program into a fresh folder beside copies of
 * the libraries the executor compiles against. It then writes each code section to a file and runs
 * the host under mono. The host loads the executor from out/Executors, fills the settings from the
 * GetParams defaults with the output folder in slot 5, calls Execute and prints each error's
 * ErrorText on its own line. The last test instead calls Execute through ExecutorHost directly
 * with the BizForge templates.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using System.Reflection;
using FactoriesCommon;
using Tests.Executors;
using Xunit;

namespace Tests.CompileAndDeploy
{
    public class CompileAndDeployTests
    {
        // The template folder as the build deploys it: Factory.txd "cs,dll,Factory,copy", Refs, Resources.
        private static readonly string Templates = Path.Combine(ExecutorHost.Root, "out", "Executors", "CompileAndDeploy", "TemplateData");

        /// <summary>
        /// Settings[0] is the SQL Server address, and Settings[5] is the folder the compiled output
        /// goes to.
        /// </summary>
        private static ExecutorHost Host(string genPath)
        {
            ExecutorHost host = new ExecutorHost("CompileAndDeploy");
            host.Settings[0] = "127.0.0.1,1433";
            host.Settings[2] = "false";
            host.Settings[5] = genPath;
            return host;
        }

        // The designer runs from out/; the executor compiles against ProgressForms, FactoriesCommon and
        // SpritesLibrary in the program's folder (Application.StartupPath). A small host program in a
        // folder holding them runs Execute, as the designer would, and prints the errors.
        private const string HostSource = @"
using System; using System.Collections; using System.Data; using System.IO; using System.Reflection;
class Host {
    static void Main(string[] a) {
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
            string f = Path.Combine(a[0], new AssemblyName(e.Name).Name + "".dll"");
            return File.Exists(f) ? Assembly.LoadFrom(f) : null; };
        object ex = Activator.CreateInstance(Assembly.LoadFile(Path.Combine(a[0], ""Executors/CompileAndDeploy/TemplateExecutor.dll"")).GetType(""TemplateExecutor.Executor""));
        ArrayList settings = new ArrayList();
        foreach (DataRow r in ((DataTable)ex.GetType().GetMethod(""GetParams"").Invoke(ex, null)).Rows) settings.Add(r[""Default""]);
        settings[5] = a[2];
        ArrayList code = new ArrayList();
        for (int i = 3; i < a.Length; i++) code.Add(File.ReadAllText(a[i]));
        foreach (object e in (IEnumerable)ex.GetType().GetMethod(""Execute"").Invoke(ex, new object[] { new ArrayList[0], new ArrayList(), settings, code, ""CML"", a[1] }))
            Console.WriteLine(e.GetType().GetField(""ErrorText"").GetValue(e));
    }
}";

        // templatesPath: the template folder the executor reads (Factory.txd, Refs, Resources); this part's by default.
        internal static string[] RunInDesignerFolder(string genPath, ArrayList code, string templatesPath = null)
        {
            string app = ExecutorHost.NewFolder();
            string outDir = Path.Combine(ExecutorHost.Root, "out");
            // The host's Application.StartupPath is this folder, so these copies are what the
            // generated code gets compiled against.
            foreach (string lib in new[] { "ProgressForms.dll", "FactoriesCommon.dll", "SpritesLibrary.dll" })
                File.Copy(Path.Combine(outDir, lib), Path.Combine(app, lib));
            // The host needs only these framework assemblies; everything else it resolves from the
            // out folder at run time.
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Xml.dll" }, Path.Combine(app, "Host.exe"));
            options.GenerateExecutable = true;
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, HostSource);
            Assert.False(built.Errors.HasErrors);

            // Host arguments: a[0] is the out folder (for the executor and assembly resolution),
            // a[1] the template folder, a[2] the output folder, then one file per code section
            // from a[3] on.
            string args = "\"" + app + "/Host.exe\" \"" + outDir + "\" \"" + (templatesPath ?? Templates) + "\" \"" + genPath + "\"";
            for (int i = 0; i < code.Count; i++)
            {
                // Sections pass through files so their text, line breaks included, reaches the
                // host intact and in list order.
                File.WriteAllText(Path.Combine(app, "code" + i), (string)code[i]);
                args += " \"" + Path.Combine(app, "code" + i) + "\"";
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process host = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot stall
                // the host.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                Assert.Equal(0, host.ExitCode);
                // Each non-empty output line is one error, so a clean run gives an empty array.
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void ExecuteCompilesTheCodeListIntoTheDllFactoryTxdNames()
        {
            // The folder ends in a separator because file names are appended to it directly.
            string genPath = ExecutorHost.NewFolder() + Path.DirectorySeparatorChar;
            ArrayList code = ExecutorHost.Code(
                "FactoryInfo.cs", "namespace CaltaVio { public class FactoryInfo { public string Name() { return \"Shop\"; } } }\r\n",
                "Artifact.cs", "namespace CaltaVio { public class Artifact : FactoriesCommon.FactoryArtifact { } }\r\n",
                "Factory Guide.html", "<html></html>");

            Assert.Empty(RunInDesignerFolder(genPath, code));

            // The output name factory.dll comes from the Factory.txd entry, and loading its bytes
            // proves the types were compiled in.
            Assembly factory = Assembly.Load(File.ReadAllBytes(genPath + "factory.dll"));
            Assert.NotNull(factory.GetType("CaltaVio.FactoryInfo"));
            Assert.NotNull(factory.GetType("CaltaVio.Artifact"));
        }

        [Fact]
        public void ExecuteReportsTheCompilerErrors()
        {
            string genPath = ExecutorHost.NewFolder() + Path.DirectorySeparatorChar;
            ArrayList code = ExecutorHost.Code("FactoryInfo.cs", "namespace CaltaVio { public class FactoryInfo { int x = ; } }\r\n");

            string[] errors = RunInDesignerFolder(genPath, code);

            Assert.Single(errors);
            // The wording is the mono compiler's syntax error.
            Assert.Contains("Unexpected symbol", errors[0]);
            // A failed compile leaves no dll behind.
            Assert.False(File.Exists(genPath + "factory.dll"));
        }

        [Fact]
        public void SqlEntriesOpenTheMigrationCheckOnTheServer()
        {
            // The BizForge template folder as the build deploys it: its Factory.txd deploys the sql sections,
            // the migration wizard is made and asks the server whether the database exists; no SQL Server answers here.
            string templates = Path.Combine(ExecutorHost.Root, "out", "Factories", "BizForge", "Templates");
            ArrayList code = ExecutorHost.Code("DataBase.sql", "create table Orders (ID int)\r\nGO\r\n");

            Assert.Throws<SqlException>(() => Host(ExecutorHost.NewFolder() + Path.DirectorySeparatorChar).Execute(code, templates));
        }
    }
}
