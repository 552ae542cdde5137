using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Tests.Factories;
using Xunit;

namespace Tests.Templates
{
    // The CML templates, loaded from Factories/CML/Templates/, on a drawn CML model (the source files;
    // copying the images is not covered yet).
    public class CmlTemplatesTests
    {
        [Fact]
        public void TurnsADrawnModelIntoAFactorysSource()
        {
            DesignerDomain.Run(TurnsADrawnModelIntoAFactorysSourceJob);
        }

        static void TurnsADrawnModelIntoAFactorysSourceJob()
        {
            DrawnModel m = new DrawnModel("CML");
            m.Draw("Artifact", "Customer");
            m.Draw("Artifact", "Order");
            object executor = TemplateRun.CreateExecutor("WriteFiles");
            System.Data.DataTable grid = TemplateRun.Params(executor);
            string dir = TemplateRun.NewFolder("cml-gen");
            grid.Rows[0]["Default"] = dir;
            string res = TemplateRun.NewFolder("cml-res");
            TemplateRun run = new TemplateRun(m.Loader.GetFactorySettings(), "CML", "Shop", res, "WriteFiles", grid);
            run.Executor = executor;
            string failures = "";
            ArrayList names = new ArrayList();
            foreach (Type t in Assembly.LoadFile(run.TemplatesPath + "CMLTemplates.dll").GetExportedTypes().Where(t => t.GetMethod("RunExe", Type.EmptyTypes) != null && t.Name != "CMLCopyImagesTemplate"))
            {
                try
                {
                    foreach (string s in run.RunExe(run.Create(t, m.Tree)))
                        names.Add(s.Substring(0, s.IndexOf("#*/") + 3));
                }
                catch (Exception e) { failures += e.Message + "\n"; }
            }
            Assert.Equal("", failures);
            foreach (string file in new[] { "Customer.cs", "Order.cs", "CustomerInterface.cs", "OrderCollection.cs", "SystemDic.cs", "FactoryInfo.cs", "Factory Interface Guide.html" })
                Assert.Contains("/*#" + file + "#*/", names.Cast<string>());
        }
    }
}
