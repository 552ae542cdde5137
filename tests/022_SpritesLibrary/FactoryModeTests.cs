/*
 * Puts factory artifacts and relations on DrawingSurface pages and checks what reaches the
 * factory. Artifact builds a FactoryArtifact, and ContainsRule answers the relation check. Place
 * drops an artifact with a single press. Connect draws a relation line and then renders the
 * diagram once, since drawing is where the ends are attached and the factory is asked. Further
 * tests cover the lookups of a SpriteTreeView spanning several pages and property editing through
 * ArtifactFrm, which an Application.Idle handler fills while the dialog is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;
using Xunit;

namespace Tests.Sprites
{
    // Factory mode: artifacts and relations of a factory on a diagram, the project tree over the
    // pages, and the property dialog.
    [Collection("Sprites")]
    public class FactoryModeTests
    {
        static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        /// <summary>
        /// Every property is a 20-character String with an empty default. Name always comes first,
        /// then the given names in order.
        /// </summary>
        internal static FactoryArtifact Artifact(string type, params string[] stringProps)
        {
            FactoryArtifact artifact = new FactoryArtifact();
            artifact.type = "CaltaVio." + type;
            artifact.name = type;
            foreach (string prop in new[] { "Name" }.Concat(stringProps))
            {
                DataRow row = artifact.artifactProps.NewRow();
                row["Field Name"] = prop;
                row["Type"] = "String";
                row["Size"] = 20;
                row["Default"] = "";
                artifact.artifactProps.Rows.Add(row);
            }
            return artifact;
        }

        // The factory's relation check, as a factory plug-in answers it: a Folder may contain a
        // File (the relation is then "Contains"), nothing else is legal.
        class ContainsRule : FactoryRelation
        {
            public ContainsRule() { type = "CaltaVio.Link"; name = "Link"; allowedDirections = AllowedDirections.SourceDest; }
            public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)
            {
                // The artifact types compared are the short names, Folder and File, not the
                // prefixed type strings.
                if (((ArtifactSpriteData)sourceData).artifact.Type == "Folder" && ((ArtifactSpriteData)destData).artifact.Type == "File")
                    return "Contains";
                return null;
            }
            public override FactoryRelation GetRelation(string type)
            {
                // Each type asked for gets a new rule with that type's prefixed and short names
                // and the same check.
                ContainsRule rule = new ContainsRule();
                rule.type = "CaltaVio." + type;
                rule.name = type;
                return rule;
            }
        }

        static Sprite Place(DrawingSurface surface, SpriteCreator creator, int x, int y)
        {
            surface.SetSpriteCreator(creator);
            // Only a press is sent, with no release, and the sprite is expected to be in the list
            // after the press alone.
            surface.DrawingSurface_MouseDown(surface, Left(x, y));
            surface.ChangeTool(NavigationTool.Instance());
            return surface.diagram.sprites[surface.diagram.sprites.Count - 1];
        }

        static Sprite Connect(DrawingSurface surface, FactoryRelation relation, Point from, Point to)
        {
            surface.SetSpriteCreator(new ArtifactRelationSpriteCreator(relation));
            surface.DrawingSurface_MouseDown(surface, Left(from.X, from.Y));
            surface.DrawingSurface_MouseUp(surface, Left(to.X, to.Y));
            surface.ChangeTool(NavigationTool.Instance());
            Sprite line = surface.diagram.sprites[surface.diagram.sprites.Count - 1];
            using (Bitmap bitmap = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);   // attaches the ends and asks the factory
            return line;
        }

        [Fact]
        public void ARelationToAGridRowHandsTheFactoryThatRowsData()
        {
            FactoryArtifact table = Artifact("Folder");
            // Folder aggregates File here, so the placed sprite is an ArtifactAggregatorSprite
            // with a grid whose rows are Files with Name and Size.
            table.aggregatedArtifact = Artifact("File", "Size");
            DrawingSurface surface = new DrawingSurface();
            ArtifactAggregatorSprite aggregator = (ArtifactAggregatorSprite)Place(surface, new ArtifactSpriteCreator(table), 20, 20);
            aggregator.aggsprite.gridData.dataTable.Rows.Add("readme", "12");
            aggregator.aggsprite.gridData.dataTable.Rows.Add("notes", "40");
            ArtifactSprite target = (ArtifactSprite)Place(surface, new ArtifactSpriteCreator(Artifact("File")), 300, 200);

            // GetCellBounds(1, 0) is the first cell of the second row ("notes"), and a point 5,3
            // into that cell must map back to row 1.
            Rectangle secondRow = aggregator.aggsprite.GetCellBounds(1, 0);
            Assert.Equal(1, aggregator.aggsprite.GetCellAtPoint(new Point(secondRow.X + 5, secondRow.Y + 3)));

            // the grid row is a File, so Folder->File is not what the factory sees: File->File is refused
            ArtifactRelationSprite line = (ArtifactRelationSprite)Connect(surface, new ContainsRule(),
                new Point(secondRow.X + 5, secondRow.Y + 5), new Point(320, 220));
            // ContainsRule saw a File as source, returned null, and the line was deleted.
            Assert.True(line.deleted);

            // from the main artifact (a Folder) it is accepted
            Rectangle main = aggregator.mainsprite.position;
            // A start inside the main sprite's rectangle makes the Folder itself the source, so
            // Folder to File gives Contains. The line's source is then the main sprite, not the
            // aggregator.
            line = (ArtifactRelationSprite)Connect(surface, new ContainsRule(), new Point(main.X + 10, main.Y + 10), new Point(320, 220));
            Assert.True(line.relationData.isConfirmed);
            Assert.Same(aggregator.mainsprite, line.getSource());
        }

        [Fact]
        public void TheProjectTreeAnswersItsLookups()
        {
            SpriteTreeView tree = new SpriteTreeView();
            DrawingSurface first = Page(tree, "Page1");
            DrawingSurface second = Page(tree, "Page2");
            ArtifactSprite folder = (ArtifactSprite)Place(first, new ArtifactSpriteCreator(Artifact("Folder")), 10, 10);
            ArtifactSprite other = (ArtifactSprite)Place(second, new ArtifactSpriteCreator(Artifact("Folder")), 10, 10);
            FactoryArtifact grid = Artifact("Table");
            grid.aggregatedArtifact = Artifact("Column");
            ArtifactAggregatorSprite table = (ArtifactAggregatorSprite)Place(second, new ArtifactSpriteCreator(grid), 100, 10);
            second.diagram.selectSprite(other);   // a selected sprite is answered unwrapped

            // Lookups run over the pages in the order they were added: the Folder on Page1 comes
            // before the one on Page2.
            List<Sprite> folders = tree.getAllArtifacts("Folder");
            Assert.Equal(new Sprite[] { folder, other }, folders);
            // contains on the result takes a sprite name, and the Table's name is not among the
            // Folders.
            Assert.True(tree.getAllArtifacts("Folder").contains(other.Name));
            Assert.False(tree.getAllArtifacts("Folder").contains(table.Name));
            Assert.Equal(new Sprite[] { table }, tree.getAllArtifacts("Table"));
            // The result also matches by spriteName.
            Assert.True(tree.getAllArtifacts("Table").contains(table.spriteName));   // as the factories ask
            // The type "Files" gives the pages' diagrams themselves, in the order they were added.
            Assert.Equal(new Sprite[] { first.diagram, second.diagram }, tree.getAllArtifacts("Files"));
            Assert.Equal(2, tree.getAllFiles().Count);
            Assert.Same(second.diagram, tree.getFile("Page2"));
            Assert.Empty(tree.getAllLinks());

            // a page name must be unique over the tree's files
            second.diagram.Name = "Page1";
            // A rename to a name another page already has leaves the old name in place, while a
            // free name is taken.
            Assert.Equal("Page2", second.diagram.Name);
            second.diagram.Name = "Page3";
            Assert.Equal("Page3", second.diagram.Name);
        }

        static DrawingSurface Page(SpriteTreeView tree, string name)
        {
            DrawingSurface surface = new DrawingSurface();
            // The diagram gets its tree first, then its name, then its node in the tree.
            surface.diagram.tree = tree;
            surface.diagram.Name = name;
            surface.diagram.addNodeToTree();
            return surface;
        }

        [Fact]
        public void EditsAnArtifactsPropertiesInArtifactFrm()
        {
            DrawingSurface surface = new DrawingSurface();
            ArtifactSprite folder = (ArtifactSprite)Place(surface, new ArtifactSpriteCreator(Artifact("Folder", "Path")), 20, 20);
            string before = folder.Name;

            // fill is declared before it is assigned so that the delegate can unsubscribe itself.
            // It waits on Idle until a visible ArtifactFrm exists, then runs once.
            EventHandler fill = null;
            fill = delegate
            {
                ArtifactFrm frm = Application.OpenForms.OfType<ArtifactFrm>().FirstOrDefault();
                if (frm == null || !frm.Visible) return;
                Application.Idle -= fill;
                // The text boxes are taken in control order. The first is expected to hold Name
                // and the second Path, as in the artifact's property order.
                TextBox[] boxes = frm.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "Docs";
                boxes[1].Text = "/home/docs";
                frm.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            Application.Idle += fill;
            // Idle handlers run only while a message loop pumps, so DoubleClick is expected to
            // show the dialog modally and return once OK has closed it.
            folder.DoubleClick(new Point(30, 30));

            Assert.NotEqual(before, folder.Name);
            Assert.Equal("Docs", folder.Name);
            // The artifact's data list holds the property values in property order: Name, then
            // Path.
            Assert.Equal(new ArrayList { "Docs", "/home/docs" }, folder.artifactData.data);
        }
    }
}
