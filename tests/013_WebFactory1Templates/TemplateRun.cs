/*
 * Builds the argument lists a code template is constructed with and drives one template from
 * loading to execution through reflection. The constructor fills FactorySettings,
 * TemplateSettings, ProjectInfo and ExecutorSettings once. Create hands those same list objects to
 * the template, and Execute hands them again to the executor, so both see one set of lists.
 * Executor must be assigned, for example from CreateExecutor, before Execute is called. Template
 * resolves assemblies under TemplatesPath, which the constructor derives from the factory name.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using FactoriesCommon;
using ProgressForms;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.Helper;

namespace Tests.Templates
{
    /// <summary>
    /// A template run as the designer's Generate does it: the factory settings built from their
    /// defaults, {project, project} as template settings, {path, resources, project, executor} as
    /// project info and the "Default" column of the executor's settings; then the six-argument
    /// constructor, RunExe (trailing "" stripped) and the executor's Execute.
    /// </summary>
    public class TemplateRun
    {
        public ArrayList[] FactorySettings;
        public ArrayList TemplateSettings;
        public ArrayList ProjectInfo;
        public ArrayList ExecutorSettings;
        public object Executor;
        public string TemplatesPath;

        public TemplateRun(FactorySetting[] settings, string factory, string project, string resources, string executorName, DataTable executorParams)
        {
            // One ArrayList per factory setting, in the order of the settings array, each filled
            // by BuildData from that setting's detail table; the local copy of the table exists
            // because BuildData takes both arguments by ref.
            FactorySettings = new ArrayList[settings.Length];
            for (int i = 0; i < settings.Length; i++)
            {
                FactorySettings[i] = new ArrayList();
                DataTable details = settings[i].settingDetails;
                DataStructureBuilder.BuildData(ref FactorySettings[i], ref details);
            }
            TemplateSettings = new ArrayList(new object[] { project, project });
            // Example: resources "/r/" and project "Site1" give "/r/Site1.dpr" as the first entry;
            // resources is concatenated as it is, so it must already end with a separator.
            ProjectInfo = new ArrayList(new object[] { resources + project + ".dpr", resources, project, executorName });
            ExecutorSettings = new ArrayList();
            // One value per executor parameter row, in row order, read from the "Default" column;
            // a table without that column makes the indexer throw.
            foreach (DataRow row in executorParams.Rows)
                ExecutorSettings.Add(row["Default"]);
            // Example: factory "WebFactory1_1" gives BaseDir +
            // "Factories/WebFactory1_1/Templates/" where the separator is '/', and the trailing
            // separator lets Template append the DLL name directly.
            TemplatesPath = BaseDir + "Factories" + Path.DirectorySeparatorChar + factory + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The running program's folder; Factories and Executors are looked up beneath it, unlike
        /// BaseDirOf, which uses the folder of a given type's assembly.
        /// </summary>
        public static string BaseDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>The folder of the test assembly (not the running program's).</summary>
        public static string BaseDirOf(Type t) { return Path.GetDirectoryName(t.Assembly.Location); }

        public static object CreateExecutor(string name)
        {
            // LoadFile takes this exact path under Executors/<name>/, and the type name is fixed,
            // so every executor DLL must expose TemplateExecutor.Executor with a parameterless
            // constructor.
            Assembly a = Assembly.LoadFile(BaseDir + "Executors" + Path.DirectorySeparatorChar + name + Path.DirectorySeparatorChar + "TemplateExecutor.dll");
            return Activator.CreateInstance(a.GetType("TemplateExecutor.Executor"));
        }

        public static DataTable Params(object executor)
        {
            // GetParams is found by name and called with no arguments; if its result is not a
            // DataTable, the cast throws.
            return (DataTable)executor.GetType().GetMethod("GetParams").Invoke(executor, null);
        }

        public Type Template(string assembly, string name)
        {
            // throwOnError true makes a wrong type name fail here with an exception instead of
            // returning null for later calls to trip over.
            return Assembly.LoadFrom(TemplatesPath + assembly + ".dll").GetType(name, true);
        }

        public object Create(Type template, SpriteTreeView tree)
        {
            // The arguments follow the template constructor's order: tree, factory settings,
            // template settings, a new progress form, project info, executor settings; a template
            // without a matching six-parameter constructor makes CreateInstance throw.
            return Activator.CreateInstance(template, new object[] { tree, FactorySettings, TemplateSettings, new ProgressFrm2(), ProjectInfo, ExecutorSettings });
        }

        /// <summary>RunExe's sections; a template's failure is thrown with its message and stack.</summary>
        public ArrayList RunExe(object template)
        {
            ArrayList code = (ArrayList)template.GetType().GetMethod("RunExe", Type.EmptyTypes).Invoke(template, null);
            // A template reports failure in its returned list instead of throwing: the marker
            // string at index 0, the message at 1 and the stack at 2.
            if (code.Count > 0 && code[0].ToString() == "#$* Exception Occured *$#")
                throw new Exception(template.GetType().Name + ": " + code[1] + "\n" + code[2]);
            // Only one trailing empty section is removed, and an empty list passes through
            // unchanged.
            if (code.Count > 0 && code[code.Count - 1].ToString() == "")
                code.RemoveAt(code.Count - 1);
            return code;
        }

        public CompilationErrorCollection Execute(ArrayList code, string factory)
        {
            // The executor gets the same list objects Create gave the template, plus the code
            // sections, the factory name and the templates folder; the errors it returns are the
            // run's result.
            return (CompilationErrorCollection)Executor.GetType().GetMethod("Execute").Invoke(Executor, new object[] {
                FactorySettings, TemplateSettings, ExecutorSettings, code, factory, TemplatesPath });
        }

        public static string NewFolder(string name)
        {
            // A new GUID in "N" form, 32 hex digits, keeps folders of separate runs apart, and the
            // trailing separator lets callers append file names directly.
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
