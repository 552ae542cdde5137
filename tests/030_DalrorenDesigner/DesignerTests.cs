using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalrorenDesigner;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using Tests.Factories;
using Xunit;

namespace Tests.Designer
{
    // The designer's main window, driven through its own handlers, with the factories, templates
    // and executors of out/ (copied beside the tests).
    public class DesignerTests
    {
        static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        // Picks a toolbox entry the way a click does (its handler hands the creator to the surface).
        static void Pick(MainForm form, string tool)
        {
            form.toolbox.SelectedItem = form.toolbox.Items.Cast<MainForm.ToolItem>().First(i => i.text == tool);
        }

        static Sprite Place(MainForm form, string tool, int x, int y)
        {
            Pick(form, tool);
            form.ActiveSurface.DrawingSurface_MouseDown(form.ActiveSurface, Left(x, y));
            Pick(form, "Pointer");
            return form.ActiveSurface.diagram.sprites[form.ActiveSurface.diagram.sprites.Count - 1];
        }

        static ArtifactRelationSprite Connect(MainForm form, string tool, Point from, Point to)
        {
            DrawingSurface surface = form.ActiveSurface;
            Pick(form, tool);
            surface.DrawingSurface_MouseDown(surface, Left(from.X, from.Y));
            surface.DrawingSurface_MouseUp(surface, Left(to.X, to.Y));
            Pick(form, "Pointer");
            ArtifactRelationSprite line = (ArtifactRelationSprite)surface.diagram.sprites[surface.diagram.sprites.Count - 1];
            using (Bitmap bitmap = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);
            return line;
        }

        // The middle of an artifact's own box (an aggregator's main part).
        static Point Middle(Sprite sprite)
        {
            Rectangle r = sprite.GetMainArtifact().position;
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        // A CML project with two artifacts joined by a containment, and a setting.
        static MainForm CmlModel()
        {
            MainForm form = new MainForm();
            form.NewProject("CML");
            Sprite first = Place(form, "Artifact", 20, 20);
            Sprite second = Place(form, "Artifact", 300, 20);
            Place(form, "Setting", 20, 250);
            Assert.True(Connect(form, "Containment", Middle(first), Middle(second)).relationData.isConfirmed);
            return form;
        }

        [Fact]
        public void MakesANewProjectForEachFactoryAndInBizForgeMode()
        {
            DesignerDomain.Run(() =>
            {
                Assert.Equal(new[] { "CML", "RequirementsFactory1_1", "WebFactory1_1", "BizForge" },
                    MainForm.GetFactoryNames().Cast<string>().ToArray());
                MainForm form = new MainForm();
                foreach (string factory in new[] { "CML", "RequirementsFactory1_1", "WebFactory1_1" })
                {
                    form.NewProject(factory);
                    Assert.False(ConnectionSettings.isBizForgeMode);
                    Assert.Single(form.pages.TabPages.Cast<TabPage>());
                    SystemDictionaryElement[] elements = form.factoryLoader.GetFactoryElements();
                    Assert.Equal(elements.Select(e => e.name), form.toolbox.Items.Cast<MainForm.ToolItem>().Skip(1).Select(i => i.text));
                    Assert.Equal(form.factoryLoader.GetFactorySettings().Length, form.factorySettings.Length);
                }
                form.NewProject("BizForge");
                Assert.True(ConnectionSettings.isBizForgeMode);
                Assert.Equal(9, form.factorySettings[0].settingDetails.Rows.Count);
                Assert.IsType<TableSprite>(Place(form, "Table", 30, 30));
                Assert.Single(form.tree.getAllTables().Cast<Sprite>());
            });
        }

        [Fact]
        public void ArtifactsFromTheToolboxConnectWhenTheFactoryAccepts()
        {
            DesignerDomain.Run(() =>
            {
                MainForm form = CmlModel();
                Sprite[] artifacts = form.tree.getAllArtifacts("Artifact").ToArray();
                Assert.Equal(2, artifacts.Length);
                // a containment may not end on a setting, and only one may leave an artifact
                Point setting = Middle(form.tree.getAllArtifacts("Setting").Single());
                Assert.True(Connect(form, "Containment", Middle(artifacts[0]), setting).deleted);
                Assert.True(Connect(form, "Containment", Middle(artifacts[0]), Middle(artifacts[1])).deleted);
            });
        }

        [Fact]
        public void GeneratesWithATemplateAndAnExecutorIntoFiles()
        {
            DesignerDomain.Run(() =>
            {
                string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(output);
                MainForm form = CmlModel();
                Type template = form.GetTemplateClasses().Cast<Type>().Single(t => t.Name == "CMLArtifactsTemplate");
                Assert.Contains("WriteFiles", MainForm.GetExecutorNames().Cast<string>());
                form.GetExecutorParams("WriteFiles").Rows[0]["Default"] = output;

                CompilationErrorCollection errors = form.Generate(template, "WriteFiles");
                Assert.True(errors.Count == 0, form.ShowReport(errors));
                string[] names = form.tree.getAllArtifacts("Artifact").Select(s => s.Name).ToArray();
                foreach (string name in names)
                    Assert.Contains("class " + name, File.ReadAllText(output + name + ".cs"));
            });
        }

    }
}
