using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using CodeModifierLib;
using FactoriesCommon;

namespace Tests.Executors
{
    /// <summary>
    /// Loads an executor plug-in from out/Executors/&lt;name&gt;/ and runs it the way the designer does:
    /// settings from the GetParams grid, code from an EXEWorkSpace without its trailing "".
    /// </summary>
    public class ExecutorHost
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(SourceDir(), "..", ".."));
        private readonly object executor;
        public readonly ArrayList Settings = new ArrayList();

        static ExecutorHost()
        {
            // The designer runs from out/, where the shared libraries of the plug-ins lie; a library
            // only one executor uses lies in that executor's folder.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(Root, "out", new AssemblyName(e.Name).Name + ".dll");
                if (!File.Exists(file) && e.RequestingAssembly != null)
                    file = Path.Combine(Path.GetDirectoryName(e.RequestingAssembly.Location), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        public ExecutorHost(string name)
        {
            // All executors are assemblies named TemplateExecutor: LoadFrom would hand back the first one
            // loaded, LoadFile loads each from its own folder.
            Assembly asm = Assembly.LoadFile(Path.Combine(Root, "out", "Executors", name, "TemplateExecutor.dll"));
            executor = Activator.CreateInstance(asm.GetType("TemplateExecutor.Executor", true));
            DataTable grid = (DataTable)Call("GetParams");
            foreach (DataRow row in grid.Rows)
                Settings.Add(row["Default"]);
        }

        public CompilationErrorCollection Execute(ArrayList code, string templatePath)
        {
            return (CompilationErrorCollection)Call("Execute", new ArrayList[0], new ArrayList(), Settings, code, "BizForge", templatePath);
        }

        private object Call(string method, params object[] args)
        {
            try
            {
                return executor.GetType().GetMethod(method).Invoke(executor, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Sections "name", "text", "name", "text", ... as a template's RunExe gives them.</summary>
        public static ArrayList Code(params string[] sections)
        {
            EXEWorkSpace ws = new EXEWorkSpace();
            for (int i = 0; i < sections.Length; i += 2)
            {
                ws.StartNewWorkSpace(sections[i]);
                ws.Write(sections[i + 1]);
                ws.Close();
            }
            ArrayList code = new ArrayList(ws.OutputCode);
            code.RemoveAt(code.Count - 1);
            return code;
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "exec_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string SourceDir([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }
    }
}
