/*
 * Runs two WebFactory_1 templates against a model with one drawn Page and checks the files the
 * WriteFiles executor leaves behind. The job runs through DesignerDomain.Run. The settings and the
 * executor's parameter grid are edited before TemplateRun is built, because its constructor copies
 * the factory settings and the "Default" column at that moment.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using FactoriesCommon;
using Tests.Factories;
using Xunit;

namespace Tests.Templates
{
    // The WebFactory_1 templates, loaded from Factories/WebFactory1_1/Templates/ and run as the designer does.
    public class WebTemplatesTests
    {
        [Fact]
        public void WritesTheStyleSheetAndCopiesTheImages()
        {
            DesignerDomain.Run(WritesTheStyleSheetAndCopiesTheImagesJob);
        }

        static void WritesTheStyleSheetAndCopiesTheImagesJob()
        {
            DrawnModel m = new DrawnModel("WebFactory1_1");
            m.Draw("Page", "Home");
            FactorySetting[] settings = m.Loader.GetFactorySettings();
            // Row 0 of setting 0 becomes the background colour that the style sheet assertion
            // below looks for.
            settings[0].settingDetails.Rows[0]["Default"] = "#123456";
            string resources = TemplateRun.NewFolder("web-res");
            File.WriteAllText(resources + "logo.gif", "GIF89a");
            string site = TemplateRun.NewFolder("web-site");
            object executor = TemplateRun.CreateExecutor("WriteFiles");
            System.Data.DataTable grid = TemplateRun.Params(executor);
            // The executor's first parameter receives the output folder, where StyleSheet1.css and
            // images/ are read back.
            grid.Rows[0]["Default"] = site;
            TemplateRun run = new TemplateRun(settings, "WebFactory1_1", "Site1", resources, "WriteFiles", grid);
            run.Executor = executor;

            object sheet = run.Create(run.Template("WebFactory_1Templates", "WebFactory_1Templates.WebFactory_1StyleSheet1Template"), m.Tree);
            ArrayList code = run.RunExe(sheet);
            // The style sheet template yields exactly one code section, and writing it reports no
            // compile errors.
            Assert.Single(code);
            Assert.Empty(run.Execute(code, "WebFactory1_1"));
            string css = File.ReadAllText(site + "StyleSheet1.css");
            Assert.Contains(".bgfootr-td", css);
            Assert.Contains("BACKGROUND-color: #123456;", css);
            // The text colour is entry 1 of the second factory setting's list, converted to its
            // HTML form before being searched for.
            Assert.Contains("COLOR: " + ColorTranslator.ToHtml((Color)run.FactorySettings[1][1]) + ";", css);

            object images = run.Create(run.Template("WebFactory_1Templates", "WebFactory_1Templates.WebFactory_1CopyImagesTemplate"), m.Tree);
            // The image template returns no sections, and Execute is never called for it, so the
            // copy of logo.gif into images/ happens inside RunExe.
            Assert.Empty(run.RunExe(images));
            Assert.Equal("GIF89a", File.ReadAllText(Path.Combine(site, "images", "logo.gif")));
        }
    }
}
