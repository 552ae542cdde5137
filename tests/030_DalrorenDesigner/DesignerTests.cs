/*
 * Drives the designer's main window end to end by calling its toolbox, mouse and double-click
 * handlers directly instead of through real input. The helpers pick a tool, send the mouse events
 * to the active surface and then pick "Pointer" again. They take the result as the last sprite in
 * the diagram's list. Most tests run inside DesignerDomain.Run, build a project with NewProject or
 * CmlModel, and then check the project tree, the toolbox, the settings tables or the files that
 * generation writes. Modal dialogs are answered by steps queued on a ModalDriver, in the order the
 * dialogs are expected to appear.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalrorenDesigner;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using Tests.Factories;
using Tests.TextEditor;
using Xunit;

namespace Tests.Designer
{
    // The designer's main window, driven through its own handlers, with the factories, templates
    // and executors of out/ (copied beside the tests).
    public class DesignerTests
    {
        /// <summary>
        /// Left button with one click and no wheel delta; x and y are surface coordinates handed
        /// straight to the handlers.
        /// </summary>
        static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        // Picks a toolbox entry the way a click does (its handler hands the creator to the surface).
        internal static void Pick(MainForm form, string tool)
        {
            // First throws if no toolbox entry has that text, so a misspelled tool name fails the
            // test here rather than placing nothing.
            form.toolbox.SelectedItem = form.toolbox.Items.Cast<MainForm.ToolItem>().First(i => i.text == tool);
        }

        internal static Sprite Place(MainForm form, string tool, int x, int y)
        {
            Pick(form, tool);
            // Only a mouse-down is sent; with a creator picked, this is the event the placement
            // relies on.
            form.ActiveSurface.DrawingSurface_MouseDown(form.ActiveSurface, Left(x, y));
            // Going back to Pointer means later direct mouse events are not handled with the
            // creation tool still picked.
            Pick(form, "Pointer");
            // Assumes the placement appended its sprite; if it did not, this returns an older
            // sprite or throws on an empty list.
            return form.ActiveSurface.diagram.sprites[form.ActiveSurface.diagram.sprites.Count - 1];
        }

        static ArtifactRelationSprite Connect(MainForm form, string tool, Point from, Point to)
        {
            // The surface is read once, so the mouse events, the returned line and the draw all
            // use the same diagram.
            DrawingSurface surface = form.ActiveSurface;
            Pick(form, tool);
            surface.DrawingSurface_MouseDown(surface, Left(from.X, from.Y));
            surface.DrawingSurface_MouseUp(surface, Left(to.X, to.Y));
            Pick(form, "Pointer");
            // The cast throws if the last sprite is not a relation line, which turns a drag that
            // created nothing into a test failure.
            ArtifactRelationSprite line = (ArtifactRelationSprite)surface.diagram.sprites[surface.diagram.sprites.Count - 1];
            // The diagram is drawn once onto an off-screen 600x400 bitmap before the line is
            // returned, so the isConfirmed and deleted flags the tests read are those after a draw
            // pass.
            using (Bitmap bitmap = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);
            return line;
        }

        // The middle of an artifact's own box (an aggregator's main part).
        static Point Middle(Sprite sprite)
        {
            // Integer halves of the box: X=20, Y=20, Width=100, Height=60 gives the point (70,
            // 50).
            Rectangle r = sprite.GetMainArtifact().position;
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        // A CML project with two artifacts joined by a containment, and a setting.
        internal static MainForm CmlModel()
        {
            MainForm form = new MainForm();
            form.NewProject("CML");
            // The artifacts sit at (20,20) and (300,20), far enough apart that their middles fall
            // in different boxes; the setting sits below them at (20,250).
            Sprite first = Place(form, "Artifact", 20, 20);
            Sprite second = Place(form, "Artifact", 300, 20);
            Place(form, "Setting", 20, 250);
            // The containment runs from the first artifact to the second and must be accepted, so
            // every test built on this model starts with one confirmed relation.
            Assert.True(Connect(form, "Containment", Middle(first), Middle(second)).relationData.isConfirmed);
            return form;
        }

        [Fact]
        public void MakesANewProjectForEachFactoryAndInBizForgeMode()
        {
            DesignerDomain.Run(() =>
            {
                // The order is checked as well as the names, with BizForge last.
                Assert.Equal(new[] { "CML", "RequirementsFactory1_1", "WebFactory1_1", "BizForge" },
                    MainForm.GetFactoryNames().Cast<string>().ToArray());
                MainForm form = new MainForm();
                foreach (string factory in new[] { "CML", "RequirementsFactory1_1", "WebFactory1_1" })
                {
                    form.NewProject(factory);
                    Assert.False(ConnectionSettings.isBizForgeMode);
                    // Exactly one tab page after each call shows that a repeated NewProject on the
                    // same form does not pile up pages.
                    Assert.Single(form.pages.TabPages.Cast<TabPage>());
                    SystemDictionaryElement[] elements = form.factoryLoader.GetFactoryElements();
                    // Skip(1) drops the toolbox's first entry, which Pick uses as "Pointer"; the
                    // remaining entries must match the factory's elements by name and order.
                    Assert.Equal(elements.Select(e => e.name), form.toolbox.Items.Cast<MainForm.ToolItem>().Skip(1).Select(i => i.text));
                    Assert.Equal(form.factoryLoader.GetFactorySettings().Length, form.factorySettings.Length);
                }
                form.NewProject("BizForge");
                Assert.True(ConnectionSettings.isBizForgeMode);
                // The BizForge project comes with nine setting rows in its first settings table.
                Assert.Equal(9, form.factorySettings[0].settingDetails.Rows.Count);
                Assert.IsType<TableSprite>(Place(form, "Table", 30, 30));
                Assert.Single(form.tree.getAllTables().Cast<Sprite>());
            });
        }

        [Fact]
        public void TheBuiltConfigNamesTheFirebirdClientTheDictionaryReaderLoads()
        {
            // Opens the configuration file of the assembly that holds MainForm; the ?. turns a
            // missing key into a null that fails the equality instead of throwing.
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(MainForm).Assembly.Location);
            Assert.Equal("libfbclient.so.2", config.AppSettings.Settings["FirebirdClientLibrary"]?.Value);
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
                // A containment may not end on a setting, so this one is deleted.
                Assert.True(Connect(form, "Containment", Middle(artifacts[0]), setting).deleted);
                // The first artifact already has the containment from CmlModel, so a second one
                // between the same two artifacts is deleted too.
                Assert.True(Connect(form, "Containment", Middle(artifacts[0]), Middle(artifacts[1])).deleted);
            });
        }

        [Fact]
        public void FlowAndSubRelationAreKeptAndDrawnWhereTheRequirementsFactoryAllowsThem()
        {
            DesignerDomain.Run(() =>
            {
                MainForm form = new MainForm();
                form.NewProject("RequirementsFactory1_1");
                Sprite usecase = Place(form, "Usecase", 20, 20);
                Sprite actor = Place(form, "Actor", 300, 20);
                Sprite requirement = Place(form, "Requirement", 20, 250);
                Sprite sub = Place(form, "SubRequirement", 300, 250);
                Assert.True(Connect(form, "Flow", Middle(usecase), Middle(actor)).relationData.isConfirmed);
                Assert.True(Connect(form, "SubRelation", Middle(requirement), Middle(sub)).relationData.isConfirmed);
                // A flow in the opposite direction, from actor to usecase, is deleted.
                Assert.True(Connect(form, "Flow", Middle(actor), Middle(usecase)).deleted);
                // Two lines remain, so the refused flow was also taken off the sprite list, not
                // only marked as deleted.
                Assert.Equal(2, form.ActiveSurface.diagram.sprites.OfType<ArtifactRelationSprite>().Count());
            });
        }

        [Fact]
        public void GeneratesWithATemplateSetAndAnExecutorIntoFiles()
        {
            DesignerDomain.Run(() =>
            {
                // Ends with a separator because the file paths below are built by plain
                // concatenation, as in output + name + ".cs".
                string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(output);
                MainForm form = CmlModel();
                // The first setting's default "Shop" also names the Factories/Shop folder where
                // the images are checked and which is deleted at the end.
                form.factorySettings[0].settingDetails.Rows[0]["Default"] = "Shop";
                // Only templates from the CMLTemplates assembly are used; other loaded template
                // sets are left out.
                Type[] set = form.GetTemplateClasses().Cast<Type>().Where(t => t.Assembly.GetName().Name == "CMLTemplates").ToArray();
                Assert.Contains("WriteFiles", MainForm.GetExecutorNames().Cast<string>());
                // The executor's first parameter row holds the output folder.
                form.GetExecutorParams("WriteFiles").Rows[0]["Default"] = output;

                CompilationErrorCollection errors = form.Generate("WriteFiles", set);
                // When there are errors, the text of the report becomes the assertion message.
                Assert.True(errors.Count == 0, form.ShowReport(errors));
                string[] names = form.tree.getAllArtifacts("Artifact").Select(s => s.Name).ToArray();
                foreach (string name in names)
                    Assert.Contains("class " + name, File.ReadAllText(output + name + ".cs"));
                Assert.Contains("class FactorySystemDictionary", File.ReadAllText(output + "FactorySystemDictionary.cs"));
                // the images the model names, from the resources path (the factory's images)
                string images = AppDomain.CurrentDomain.BaseDirectory + "Factories/Shop/Images/";
                // If the image is missing, the failure message lists what did land in the output
                // folder.
                Assert.True(File.Exists(images + names[0] + ".emf"), string.Join(",", Directory.GetFiles(output)));
                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "Factories/Shop", true);
            });
        }

        [Fact]
        public void GenerateReportsASettingItCannotReadAndAFailingExecutor()
        {
            DesignerDomain.Run(() =>
            {
                // This folder is never created, so the executor fails once the setting can be
                // read.
                string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
                MainForm form = new MainForm();
                form.NewProject("WebFactory1_1");
                Place(form, "Page", 20, 20);
                // Takes the first row of type Color across all settings tables; "bluish" is not a
                // colour the generator can read, so the report names that value.
                DataRow colour = form.factorySettings.SelectMany(s => s.settingDetails.Rows.Cast<DataRow>()).First(r => (string)r["Type"] == "Color");
                colour["Default"] = "bluish";
                Type styleSheet = form.GetTemplateClasses().Cast<Type>().Single(t => t.Name == "WebFactory_1StyleSheet1Template");
                form.GetExecutorParams("WriteFiles").Rows[0]["Default"] = missing;
                Assert.Contains("bluish", form.ShowReport(form.Generate("WriteFiles", styleSheet)));
                colour["Default"] = "Blue";
                // With a readable colour, generation reaches the executor, and its failure on the
                // missing folder shows up in the report.
                Assert.Contains(missing, form.ShowReport(form.Generate("WriteFiles", styleSheet)));
            });
        }

        // Double-clicks the selected node of the project tree, with the process dialog answered by the step.
        static void DoubleClickProcessNode(MainForm form, ContainerSprite process, Func<ProcessForm, bool> step)
        {
            // The tree's double-click acts on the selected node, so the process node is selected
            // first.
            form.tree.SelectedNode = process.spriteNode;
            using (ModalDriver driver = new ModalDriver().Step(d => d is ProcessForm && step((ProcessForm)d)))
            {
                // OnDoubleClick is protected on Control, so it is called through reflection to
                // raise the tree's DoubleClick event.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.tree, new object[] { EventArgs.Empty });
                // Done confirms that the process dialog appeared and the step handled it.
                Assert.True(driver.Done);
            }
        }

        [Fact]
        public void AProcessPageTakesItsNameAndParametersFromProcessFormAndKeepsThemOnOpen()
        {
            DesignerDomain.Run(() =>
            {
                string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dpr");
                MainForm form = new MainForm();
                form.NewProject("BizForge");
                ContainerSprite process = form.AddProcess().diagram;
                DoubleClickProcessNode(form, process, dialog =>
                {
                    // Adds one parameter row; the assertion below expects exactly this one row,
                    // named customerId, on the process.
                    dialog.saveParameter("customerId", "Integer", "4", "", false, -1);
                    dialog.ProcessNameTextBox.Text = "Orders";
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return true;
                });
                // Pressing OK renames the tab and registers the process in the tree under the new
                // name.
                Assert.Equal("Orders", form.pages.SelectedTab.Text);
                Assert.Same(process, form.tree.getFile("Orders"));
                Assert.Equal("customerId", process.process.datatable.Rows.Cast<DataRow>().Single()[0]);
                form.SaveProject(path);

                // A fresh form opens the saved file, so the checks below read only what the
                // project file kept.
                MainForm opened = new MainForm();
                opened.OpenProject(path);
                ContainerSprite loaded = opened.tree.getFile("Orders");
                Assert.True(loaded.IsProcess);
                DoubleClickProcessNode(opened, loaded, dialog =>
                {
                    Assert.Equal("Orders", dialog.ProcessNameTextBox.Text);
                    Assert.Equal(1, ((DataTable)dialog.grid.DataSource).Rows.Count);
                    // Cancelling closes the dialog without changing the loaded process.
                    dialog.DialogResult = DialogResult.Cancel;
                    return true;
                });
            });
        }

        // Types the name into ArtifactFrm's first box and presses OK (after this tick, so that
        // the message box it raises is answered by the next step).
        static bool TypeName(Form dialog, string name)
        {
            // Returning false leaves any other dialog for a different step.
            if (!(dialog is ArtifactFrm)) return false;
            dialog.Controls.OfType<TextBox>().First().Text = name;
            Button ok = dialog.Controls.OfType<Button>().Single(b => b.Name == "OK_Button");
            dialog.BeginInvoke((MethodInvoker)delegate { ok.PerformClick(); });
            return true;
        }

        static bool PressCancel(Form dialog)
        {
            // Like TypeName, this step only accepts an ArtifactFrm.
            if (!(dialog is ArtifactFrm)) return false;
            dialog.Controls.OfType<Button>().Single(b => b.Name == "Cancel_button").PerformClick();
            return true;
        }

        [Fact]
        public void ArtifactFrmRefusesANameThatIsNoIdentifierOrIsUsed()
        {
            DesignerDomain.Run(() =>
            {
                MainForm form = CmlModel();
                Sprite[] artifacts = form.tree.getAllArtifacts("Artifact").ToArray();
                DrawingSurface surface = form.ActiveSurface;
                // below the containment line that ends in the artifact's middle
                Point inside = Middle(artifacts[1]) + new Size(0, artifacts[1].GetMainArtifact().position.Height / 4);
                // "1st" starts with a digit, and the first artifact's name is already in use; both
                // must be refused.
                foreach (string name in new[] { "1st", artifacts[0].Name })
                {
                    // The expected sequence is the name dialog, then the refusal message box, then
                    // the same dialog again, which is cancelled.
                    using (ModalDriver driver = new ModalDriver().Step(d => TypeName(d, name)).MessageBox().Step(PressCancel))
                    {
                        // The mouse-down selects the second artifact, and the double-click then
                        // opens its ArtifactFrm.
                        surface.DrawingSurface_MouseDown(surface, Left(inside.X, inside.Y));
                        surface.DrawingSurface_DoubleClick(surface, EventArgs.Empty);
                        Assert.True(driver.Done);
                        // Exactly one message is expected, and it quotes the refused name.
                        Assert.Equal(new[] { "The Name " + name + " is Illegal or has been used." }, driver.Messages);
                    }
                    // After the cancel, the second artifact does not carry the refused name.
                    Assert.NotEqual(name, artifacts[1].Name);
                }
            });
        }
    }
}
