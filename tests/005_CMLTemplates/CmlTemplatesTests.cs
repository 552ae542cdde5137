/*
 * Runs the CML templates on models drawn in code and checks what comes out: the named source
 * files, the images copied into the new factory's Images folder, and a factory built from the
 * source that FactoryLoader or Assembly.Load then loads. Each test passes a static job to
 * DesignerDomain.Run. The shared Run helper sets the factory name on the first setting and points
 * the resources path at the CML images. The templates are found as the exported types of
 * CMLTemplates.dll that have a public parameterless RunExe, and each test deletes its output
 * folder before or after its run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using FactoriesCommon;
using SpritesLibrary;
using Tests.CompileAndDeploy;
using Tests.Executors;
using Tests.Factories;
using Xunit;

namespace Tests.Templates
{
    // The CML templates, loaded from Factories/CML/Templates/, on a drawn CML model: the source files,
    // the images copied into the new factory's folder, and the source compiled by CompileAndDeploy and
    // loaded through FactoryLoader.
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
            // The executor's parameter grid gets the new folder as the Default of its first row
            // before the run is built from it.
            object executor = TemplateRun.CreateExecutor("WriteFiles");
            System.Data.DataTable grid = TemplateRun.Params(executor);
            string dir = TemplateRun.NewFolder("cml-gen");
            grid.Rows[0]["Default"] = dir;
            string res = TemplateRun.NewFolder("cml-res");
            TemplateRun run = new TemplateRun(m.Loader.GetFactorySettings(), "CML", "Shop", res, "WriteFiles", grid);
            run.Executor = executor;
            string failures = "";
            ArrayList names = new ArrayList();
            // Every template runs even when one throws. Each exception message is added to
            // failures, so one assertion lists all of them.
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

        // The resources path (project info 1) is the folder of the images the model names: the drawn
        // elements keep the defaults, the CML factory's own images.
        static string CmlImages { get { return TemplateRun.BaseDir + "Factories/CML/Images/"; } }

        static TemplateRun Run(DrawnModel m, string factoryName, object executor)
        {
            FactorySetting[] settings = m.Loader.GetFactorySettings();
            // The first row of the first setting holds the factory's name. Its value is used for
            // the Images folder here and for the loaded factory below.
            settings[0].settingDetails.Rows[0]["Default"] = factoryName;
            TemplateRun run = new TemplateRun(settings, "CML", "Shop", CmlImages, "CompileAndDeploy", TemplateRun.Params(executor));
            run.Executor = executor;
            return run;
        }

        [Fact]
        public void CopiesTheDrawnElementsImagesIntoTheNewFactorysFolder()
        {
            DesignerDomain.Run(CopiesTheDrawnElementsImagesJob);
        }

        static void CopiesTheDrawnElementsImagesJob()
        {
            DrawnModel m = new DrawnModel("CML");
            m.Draw("Artifact", "Customer");
            m.Draw("Relation", "Places");
            TemplateRun run = Run(m, "Shop", TemplateRun.CreateExecutor("CompileAndDeploy"));
            string images = TemplateRun.BaseDir + "Factories/Shop/Images/";
            // The folder is removed first, so every file compared below must come from this run.
            if (Directory.Exists(images))
                Directory.Delete(images, true);

            ArrayList code = run.RunExe(run.Create(run.Template("CMLTemplates", "CMLTemplates.CMLCopyImagesTemplate"), m.Tree));

            Assert.StartsWith("/*#CopyingFolders.cs#*/", (string)Assert.Single(code));
            // Each pair gives a file in the new folder and the CML image whose bytes it must
            // equal. The artifact Customer and the relation Places both get Artifact's images
            // under their own names.
            foreach (string[] copy in new[] { new[] { "Factory.gif", "Factory.gif" }, new[] { "Customer.emf", "Artifact.emf" }, new[] { "Customer.gif", "Artifact.gif" },
                new[] { "Customer_Tree.gif", "Artifact_Tree.gif" }, new[] { "Places.gif", "Artifact.gif" }, new[] { "Places_Tree.gif", "Artifact_Tree.gif" } })
                Assert.Equal(File.ReadAllBytes(CmlImages + copy[1]), File.ReadAllBytes(images + copy[0]));
        }

        [Fact]
        public void CompilesTheSourceIntoAFactoryThatFactoryLoaderLoads()
        {
            DesignerDomain.Run(CompilesTheSourceIntoAFactoryJob);
        }

        static void CompilesTheSourceIntoAFactoryJob()
        {
            DrawnModel m = new DrawnModel("CML");
            m.Draw("Artifact", "Customer");
            m.Draw("Artifact", "Order");
            m.Draw("Relation", "Places");
            // Factory.txd compiles the .cs files into factory.dll; FactoryLoader looks for <name>/<name>.dll.
            TemplateRun run = Run(m, "factory", TemplateRun.CreateExecutor("CompileAndDeploy"));
            // A folder left by an earlier run is removed, so the loader can only find this run's
            // build.
            string genPath = TemplateRun.BaseDir + "Factories/factory/";
            if (Directory.Exists(genPath))
                Directory.Delete(genPath, true);
            ArrayList code = new ArrayList();
            // This filter keeps CMLCopyImagesTemplate, unlike the other tests, so the image copy
            // is part of the deployed factory.
            foreach (Type t in Assembly.LoadFile(run.TemplatesPath + "CMLTemplates.dll").GetExportedTypes().Where(t => t.GetMethod("RunExe", Type.EmptyTypes) != null))
                code.AddRange(run.RunExe(run.Create(t, m.Tree)));

            try
            {
                // CompileAndDeploy compiles against the libraries in the program's folder: it runs in a
                // small program beside them, with the template folder the build deploys
                Assert.Empty(CompileAndDeployTests.RunInDesignerFolder(genPath, code, Path.Combine(ExecutorHost.Root, "out", "Factories", "CML", "Templates")));

                FactoryLoader loader = new FactoryLoader();
                loader.LoadFactory("factory");
                Assert.Equal("factory", loader.GetFactoryName());
                // The elements must come back in drawing order, and only the relation Places has
                // isRelation set.
                Assert.Equal(new[] { "Customer", "Order", "Places" }, loader.GetFactoryElements().Select(e => e.name).ToArray());
                Assert.Equal(new[] { false, false, true }, loader.GetFactoryElements().Select(e => e.isRelation).ToArray());
                // Artifacts are looked up by their type name in the CaltaVio namespace. Column 4
                // of the first property row must hold the artifact's name.
                Assert.Equal("Order", loader.GetFactoryArtifact("CaltaVio.Order").artifactProps.Rows[0][4]);
                Assert.NotNull(loader.GetFactoryRelation("CaltaVio.Places"));
            }
            finally
            {
                // The designer's tests list the factories in this folder.
                Directory.Delete(genPath, true);
            }
        }

        // Quotes and backslashes in property and setting values, a relation property of type Color
        // and an artifact both contained and containing: the source compiles and keeps the values.
        static string QuotedGenPath { get { return Path.Combine(TemplateRun.BaseDir, "cml-quoted") + Path.DirectorySeparatorChar; } }

        [Fact]
        public void CompilesQuotedValuesAColorPropertyAndAContainmentChain()
        {
            // The try/finally removes the generated folder even when the build or an assertion
            // fails.
            try
            {
                DesignerDomain.Run(CompilesQuotedValuesJob);
                // Loading from bytes leaves factory.dll unopened, so the finally block can delete
                // its folder.
                Assembly factory = Assembly.Load(File.ReadAllBytes(QuotedGenPath + "factory.dll"));
                Func<string, object> create = name => Activator.CreateInstance(factory.GetType("CaltaVio." + name));
                // The property the job added is expected at row 1, after the row the grid already
                // holds. Its quotes and backslash must survive compiling.
                Assert.Equal(@"C:\new ""shop""", ((FactoryArtifact)create("Customer")).artifactProps.Rows[1][4]);
                Assert.Equal(@"C:\tmp", ((FactoryRelation)create("Places")).relationProps.Rows[1][4]);
                Assert.Equal(@"C:\shop", ((FactorySetting)create("Colors")).settingDetails.Rows[0][4]);
                ArtifactRelationSpriteData data = new ArtifactRelationSpriteData();
                data.data = new ArrayList { Color.Red };
                // The interface type is built around sprite data whose list holds Red. Its Tint
                // property must return that Color, the property of type Color added on Places.
                object places = Activator.CreateInstance(factory.GetType("CaltaVio.PlacesInterface"), data);
                Assert.Equal(Color.Red, places.GetType().GetProperty("Tint").GetValue(places, null));
            }
            finally
            {
                if (Directory.Exists(QuotedGenPath))
                    Directory.Delete(QuotedGenPath, true);
            }
        }

        static void CompilesQuotedValuesJob()
        {
            DrawnModel m = new DrawnModel("CML");
            Sprite customer = m.Draw("Artifact", "Customer");
            ((ArtifactAggregatorSprite)customer).aggsprite.gridData.dataTable.Rows.Add("Folder", "String", "Ordinary", "50", @"C:\new ""shop""");
            Sprite order = m.Draw("Artifact", "Order");
            // Customer contains Order and Order contains Invoice, so Order is both contained and
            // containing.
            Assert.Equal("Containment", m.Link("Containment", customer, order));
            Assert.Equal("Containment", m.Link("Containment", order, m.Draw("Artifact", "Invoice")));
            DataTable props = ((ArtifactAggregatorSprite)m.Draw("Relation", "Places")).aggsprite.gridData.dataTable;
            props.Rows.Add("Tint", "Color", "Ordinary", "20", "Red", "SL");
            props.Rows.Add("Folder", "FolderPath", "Ordinary", "20", @"C:\tmp", "SL");
            ((ArtifactAggregatorSprite)m.Draw("Setting", "Colors")).aggsprite.gridData.dataTable.Rows.Add("Root", "FolderPath", "Ordinary", "20", @"C:\shop");
            TemplateRun run = Run(m, "factory", TemplateRun.CreateExecutor("CompileAndDeploy"));
            ArrayList code = new ArrayList();
            foreach (Type t in Assembly.LoadFile(run.TemplatesPath + "CMLTemplates.dll").GetExportedTypes().Where(t => t.GetMethod("RunExe", Type.EmptyTypes) != null && t.Name != "CMLCopyImagesTemplate"))
                code.AddRange(run.RunExe(run.Create(t, m.Tree)));
            // The build runs inside this job, and the caller reads factory.dll from QuotedGenPath
            // after the job returns.
            Assert.Empty(CompileAndDeployTests.RunInDesignerFolder(QuotedGenPath, code, Path.Combine(ExecutorHost.Root, "out", "Factories", "CML", "Templates")));
        }
    }
}
