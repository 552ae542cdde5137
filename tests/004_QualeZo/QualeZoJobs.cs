/*
 * Builds a Firebird dictionary database from three SQL scripts and writes two workflow process
 * files. It then runs each template type of QualeZo.dll and hands the code each one returns to the
 * WriteFiles executor, which writes into Out. Every step appends to one text log, which Generate
 * returns: failures, run counts, a stored-procedure text, a second data-provider run on a named
 * server, the written files and the full text of chosen files. The tests read only this log, so
 * its line formats and order matter.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ProgressForms;

namespace Tests.Templates
{
    /// <summary>
    /// Runs in the program folder (see Tests.SystemDictionary.AppHost): makes the dictionary database
    /// from the shipped schema and 023's test data, then runs every template class of QualeZo.dll
    /// from Factories/BizForge/Templates/ as the designer does, with the WriteFiles executor.
    /// </summary>
    public static class QualeZoJobs
    {
        /// <summary>
        /// Ends with a separator because callers join names to it by plain concatenation, as in Out
        /// + "Shop.dpr", and strip it with Substring(Out.Length) to get relative paths.
        /// </summary>
        public static string Out { get { return Path.Combine(Application.StartupPath, "gen") + Path.DirectorySeparatorChar; } }

        public static string Generate()
        {
            string resources = Path.Combine(Application.StartupPath, "Resources");
            string cs = "ServerType=1;User=DBUSER;Password=YOUR_PASSWORD;Dialect=3;Pooling=false;Database=" + Path.Combine(resources, "SystemDictionary.fdb")
                + ";ClientLibrary=" + ConfigurationManager.AppSettings["FirebirdClientLibrary"];
            FbConnection.CreateDatabase(cs);
            using (FbConnection c = new FbConnection(cs))
            {
                c.Open();
                // The schema runs first so that the shared dictionary data and then this test's
                // data find its tables; one connection stays open across all three scripts.
                foreach (string f in new string[] { Path.Combine(resources, "SystemDictionary.sql"), Path.Combine(Application.StartupPath, "DictionaryData.sql"), Path.Combine(TemplateRun.BaseDirOf(typeof(QualeZoJobs)), "004_QualeZo", "QualeZoData.sql") })
                {
                    FbScript script = new FbScript(File.ReadAllText(f));
                    script.Parse();
                    FbBatchExecution batch = new FbBatchExecution(c);
                    batch.AppendSqlStatements(script);
                    batch.Execute();
                }
            }

            // The workflows the report and NotifyCustomer call, beside 023's processes.
            string processes = Path.Combine(Application.StartupPath, "Processes");
            File.WriteAllText(Path.Combine(processes, "SendMail.xml"), "<process name=\"SendMail\"><inputParam name=\"@OrderID\" type=\"bigint\" bizFieldName=\"ID\" /></process>");
            File.WriteAllText(Path.Combine(processes, "SalesByCustomer.xml"), "<process name=\"SalesByCustomer\"><inputParam name=\"@Name\" type=\"varchar\" bizFieldName=\"Name\" /></process>");

            string bin = TemplateRun.BaseDirOf(typeof(QualeZoJobs));
            Directory.CreateDirectory(Out);
            // The designer runs from out/, where the shared libraries lie; this program does not.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                // Looks for a requested assembly by its simple name in the test's base folder;
                // returning null leaves the load failing as it would without the handler.
                string file = Path.Combine(bin, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            // The report settings: colours and font sizes, as BuildData gives them.
            ArrayList[] factorySettings = { new ArrayList(new object[] { Color.Navy, 12, Color.White, 10, Color.Gray, Color.Black, 9, Color.Silver, Color.Blue }) };
            // The first three entries become the generated Data Source, Initial Catalog and
            // Integrated Security, as the test's connection-string assertion shows.
            ArrayList templateSettings = new ArrayList(new object[] { "localhost", "Shop", "true", "", "" });
            ArrayList projectInfo = new ArrayList(new object[] { Out + "Shop.dpr", resources, "Shop", "WriteFiles" });
            ArrayList executorSettings = new ArrayList(new object[] { Out });
            Assembly exe = Assembly.LoadFile(Path.Combine(bin, "Executors", "WriteFiles", "TemplateExecutor.dll"));
            object executor = Activator.CreateInstance(exe.GetType("TemplateExecutor.Executor"));

            StringBuilder o = new StringBuilder();
            Assembly templates = Assembly.LoadFrom(Path.Combine(bin, "Factories", "BizForge", "Templates", "QualeZo.dll"));
            foreach (Type t in templates.GetExportedTypes())
            {
                // Only exported types with a public parameterless RunExe are run; other types are
                // skipped.
                if (t.GetMethod("RunExe", Type.EmptyTypes) == null)
                    continue;
                object template = Activator.CreateInstance(t, new object[] { null, factorySettings, templateSettings, new ProgressFrm2(), projectInfo, executorSettings });
                ArrayList code = (ArrayList)t.GetMethod("RunExe", Type.EmptyTypes).Invoke(template, null);
                // A first item equal to this marker means RunExe returned an error report instead
                // of code; its next two items are logged and nothing is executed for that type.
                if (code.Count > 0 && code[0].ToString() == "#$* Exception Occured *$#")
                {
                    o.AppendLine("FAILED " + t.Name + ": " + code[1] + " " + code[2]);
                    continue;
                }
                // A trailing empty item is dropped before execution and before counting, so a
                // template returning one text plus "" logs a count of 1, as the test expects for
                // the stored-procedure templates.
                if (code.Count > 0 && code[code.Count - 1].ToString() == "")
                    code.RemoveAt(code.Count - 1);
                object errors = executor.GetType().GetMethod("Execute").Invoke(executor, new object[] { factorySettings, templateSettings, executorSettings, code, "BizForge", Path.GetDirectoryName(templates.Location) });
                o.AppendLine("ran " + t.Name + " " + code.Count + " errors " + ((ICollection)errors).Count);
                // The executor writes each run's files anew, so the stored procedures are kept here.
                if (t.Name == "ZalroRixStoredProceduresTemplate")
                    o.AppendLine(string.Join("", (string[])code.ToArray(typeof(string))));
            }
            // The data provider on a named SQL Server instance (a backslash in the server setting).
            Type dp = templates.GetType("QualeZo.BizForgeDataProviderTemplate");
            // Same template with only the server setting changed; its output goes straight into
            // the log and is not executed, so the files written above stay.
            object named = Activator.CreateInstance(dp, new object[] { null, factorySettings, new ArrayList(new object[] { @"localhost\SQLEXPRESS", "Shop", "true", "", "" }), new ProgressFrm2(), projectInfo, executorSettings });
            o.AppendLine(string.Join("", (string[])((ArrayList)dp.GetMethod("RunExe").Invoke(named, null)).ToArray(typeof(string))));
            // One "file <relative path> <length>" line per written file; the test matches the name
            // followed by a space.
            foreach (string f in Directory.GetFiles(Out, "*", SearchOption.AllDirectories))
                o.AppendLine("file " + f.Substring(Out.Length) + " " + new FileInfo(f).Length);
            // ReadAllText throws if a listed file is missing. The test compiles the text after the
            // last "using System;" as the selection form and the text between the last two as the
            // flat button, so PickForm.cs must stay last and NoBorderFlatButton.cs just before it.
            foreach (string f in new[] { "DataBase.sql", "DataBase.Sql", "Sales.mrt", "DataProvider.cs", "PermissionsDataBase.sql", "OrderForm.aspx", "OrderForm.mrt", "CardForm.mrt", "Sales.cs", "Updator.cs", "TransferTree.cs", "FindFormSearch.aspx.cs", "NoBorderFlatButton.cs", "PickForm.cs" })
                o.AppendLine(File.ReadAllText(Out + f));
            return o.ToString();
        }
    }
}
