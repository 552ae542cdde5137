/*
 * Builds the BizForge system dictionary inside the program folder and compares a text summary of
 * it with a fixed expectation. The fact runs SysDic through AppHost in the 023_SystemDictionary
 * setup. SysDic calls DictionaryJobs.Build first, so the test database exists before GetSysDic
 * reads it. The summary lists entities and forms with their counts, then the menu, report and
 * invoke counts, the project settings, and whether later reads return the cached instance.
 */
using System.Collections;
using System.Collections.Generic;
using ProgressForms;
using SpritesLibrary.DrawingSurfaceControl;
using Tests.SystemDictionary;
using Xunit;

namespace Tests.BizForge
{
    public class BizForgeDictionaryTests
    {
        /// <summary>
        /// Run in the program folder (see AppHost): the 023 test database is made, then the
        /// BizForge dictionary is built as a template does (6 arguments) and described.
        /// </summary>
        public static string SysDic()
        {
            DictionaryJobs.Build();
            // The fourth project-info entry shows up as the executor, and the two template
            // settings as project name and path, as the expected "project ShopSolution executor
            // Vs2005SolutionGeneration path C:\Out" line shows.
            CaltaVio.SystemDic dic = new CaltaVio.FactorySystemDictionary().GetSysDic(new SpriteTreeView(), new ArrayList[0], new ArrayList(), new ProgressFrm2(),
                new ArrayList { "/tmp/p", "/tmp/p/res", "Shop", "Vs2005SolutionGeneration" }, new ArrayList { "ShopSolution", "C:\\Out" });
            List<string> o = new List<string>();
            foreach (global::SystemDictionary.BizEntity e in dic.BizEntities)
                o.Add("entity " + e.Name + " fields " + e.Fields.Count);
            foreach (global::SystemDictionary.Form f in dic.Forms)
                o.Add("form " + f.Name + " views " + f.Views.Count);
            o.Add("menus " + dic.Menus.Count + " reports " + dic.Reports.Count + " invokes " + dic.InvokeActivities.Count);
            o.Add("project " + dic.ProjectName + " executor " + dic.Executor + " path " + dic.Path);
            // The dictionary is read once and shared until SetSysDicNull.
            global::SystemDictionary.SystemDic read = dic.GetSysDic;
            // A later call with two null arguments still returns the same dictionary instance
            // while the cache is set.
            o.Add("cached " + (new CaltaVio.FactorySystemDictionary().GetSysDic(null, null).GetSysDic == read));
            CaltaVio.SystemDic.SetSysDicNull();
            o.Add("reread " + (new CaltaVio.FactorySystemDictionary().GetSysDic(null, null).GetSysDic != read));
            return string.Join("\n", o);
        }

        [Fact]
        public void GetSysDicReadsTheSystemDictionaryDatabase()
        {
            string dic;
            int rc = AppHost.Run("023_SystemDictionary", "Tests.BizForge.BizForgeDictionaryTests", "SysDic", out dic);
            Assert.Equal(@"entity Customer fields 3
entity Order fields 2
form OrderForm views 2
form SalesForm views 1
menus 1 reports 1 invokes 2
project ShopSolution executor Vs2005SolutionGeneration path C:\Out
cached True
reread True", dic);
            // Checked after the text, so a wrong summary is reported before a bad exit code.
            Assert.Equal(0, rc);
        }
    }
}
