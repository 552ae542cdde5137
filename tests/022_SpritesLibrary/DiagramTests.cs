/*
 * Drives a DrawingSurface through its mouse and key handlers, as a user editing a diagram would.
 * It checks the sprites that land in surface.diagram.sprites: their kind, position and size,
 * selection and deletion, drawing into a bitmap, cloning, and a round trip through XML. Create
 * sets a creator, clicks once at one point, then sets the NavigationTool, which the later presses
 * in each test go through. The new sprite is taken as the last entry of the sprite list. The
 * expected coordinates follow from a created sprite of 35 by 50 whose corner is the press point.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;
using Xunit;

namespace Tests.Sprites
{
    // Editing a diagram on a DrawingSurface the way the designer does: the toolbar picks a creator,
    // the mouse and keys go through the surface to its current tool.
    [Collection("Sprites")]
    public class DiagramTests
    {
        static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        static Sprite Create(DrawingSurface surface, SpriteCreator creator, int x, int y)
        {
            surface.SetSpriteCreator(creator);
            surface.DrawingSurface_MouseDown(surface, Left(x, y));
            surface.DrawingSurface_MouseUp(surface, Left(x, y));
            surface.ChangeTool(NavigationTool.Instance());
            return surface.diagram.sprites[surface.diagram.sprites.Count - 1];
        }

        static OvalSpriteCreator Ovals() { return new OvalSpriteCreator(DashStyle.Solid, Color.Blue, 1, "Fill", Color.Red); }

        [Fact]
        public void CreatesSpritesOfAKindAndDrawsTheDiagram()
        {
            DrawingSurface surface = new DrawingSurface();
            Sprite oval = Create(surface, new OvalSpriteCreator(DashStyle.Solid, Color.Blue, 1, "Fill", Color.Red), 20, 30);
            Sprite rect = Create(surface, new RectSpriteCreator(), 100, 30);

            Assert.IsType<OvalSprite>(oval);
            Assert.IsType<RectSprite>(rect);
            // A press and release at 20,30 gives a 35 by 50 sprite covering 20..55 by 30..80.
            Assert.Equal(new Rectangle(20, 30, 35, 50), oval.position);
            Assert.Same(surface, oval.area);

            using (Bitmap bitmap = new Bitmap(200, 120))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                surface.diagram.Draw(g);
                // 37,55 lies inside the oval 20..55 by 30..80 and must show the red fill. 5,5 lies
                // outside every sprite and stays white.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(37, 55).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
            }
        }

        [Fact]
        public void SelectsMovesScalesAndDeletes()
        {
            DrawingSurface surface = new DrawingSurface();
            // The first sprite covers 50..85 by 50..100, so the press at 60,60 hits it and not the
            // second one at 150,50.
            Sprite rect = Create(surface, Ovals(), 50, 50);   // 50,50 35x50
            Sprite other = Create(surface, Ovals(), 150, 50);

            // a press inside selects (wraps in the grab border), a drag moves it
            surface.DrawingSurface_MouseDown(surface, Left(60, 60));
            // Selection shows on sprites[0], the list entry, while the held reference rect keeps
            // giving the sprite's own position.
            Assert.True(surface.diagram.sprites[0].IsDecorated());
            Assert.False(surface.diagram.sprites[1].IsDecorated());
            surface.DrawingSurface_MouseMove(surface, Left(70, 65));
            surface.DrawingSurface_MouseUp(surface, Left(70, 65));
            // The drag from 60,60 to 70,65 moves by 10,5, so 50,50 becomes 60,55.
            Assert.Equal(new Point(60, 55), rect.position.Location);

            // a drag on the bottom-right handle scales it
            Rectangle r = rect.position;
            // A press 2 pixels inside the bottom-right corner grabs the handle. The drag of 20,10
            // from there is added to width and height.
            surface.DrawingSurface_MouseDown(surface, Left(r.Right - 2, r.Bottom - 2));
            surface.DrawingSurface_MouseMove(surface, Left(r.Right + 18, r.Bottom + 8));
            surface.DrawingSurface_MouseUp(surface, Left(r.Right + 18, r.Bottom + 8));
            Assert.Equal(new Size(r.Width + 20, r.Height + 10), rect.position.Size);

            // no move past the surface's left edge
            surface.DrawingSurface_MouseDown(surface, Left(65, 60));
            // Dragging from 65,60 to -100,60 would put X at -105. X is expected to stay at 60, not
            // to be clamped to 0.
            surface.DrawingSurface_MouseMove(surface, Left(-100, 60));
            surface.DrawingSurface_MouseUp(surface, Left(-100, 60));
            Assert.Equal(60, rect.position.X);

            // a band over empty space selects what lies inside it; Delete deletes the selection
            surface.DrawingSurface_MouseDown(surface, Left(140, 40));
            surface.DrawingSurface_MouseMove(surface, Left(200, 120));
            surface.DrawingSurface_MouseUp(surface, Left(200, 120));
            Assert.False(surface.diagram.sprites[0].IsDecorated());
            Assert.True(surface.diagram.sprites[1].IsDecorated());
            Assert.DoesNotContain(surface.diagram.sprites.Cast<Sprite>(), s => s is SelectorSprite);

            // Delete removes the selected second sprite and marks it deleted. getGarbedSprite on
            // the one remaining entry gives back the first sprite.
            surface.DrawingSurface_KeyDown(surface, new KeyEventArgs(Keys.Delete));
            Assert.Equal(1, surface.diagram.sprites.Count);
            Assert.True(other.deleted);
            Assert.Same(rect, surface.diagram.sprites[0].getGarbedSprite());
        }

        // A factory relation with an image property, whose value is empty until one is picked.
        class PicturedRelation : FactoriesCommon.FactoryRelation
        {
            /// <summary>
            /// The fifth value of the Icon row is null, so drawing the relation meets an image
            /// property with no image.
            /// </summary>
            public PicturedRelation() { type = "CaltaVio.Link"; name = "Link"; relationProps.Rows.Add("Icon", "Image", "GIF", 20, null, "M"); }
            /// <summary>
            /// Any relation type asked for resolves to this same object, so the line always carries
            /// the Icon row.
            /// </summary>
            public override FactoriesCommon.FactoryRelation GetRelation(string type) { return this; }
        }

        [Fact]
        public void DrawsARelationWithAnEmptyImageProperty()
        {
            DrawingSurface surface = new DrawingSurface();
            Create(surface, new ArtifactSpriteCreator(FactoryModeTests.Artifact("Folder")), 20, 20);
            Create(surface, new ArtifactSpriteCreator(FactoryModeTests.Artifact("File")), 300, 200);
            surface.SetSpriteCreator(new ArtifactRelationSpriteCreator(new PicturedRelation()));
            // The press at 30,30 and the release at 320,220 fall near the points where the Folder
            // and the File were placed, so both ends of the line start on artifacts.
            surface.DrawingSurface_MouseDown(surface, Left(30, 30));
            surface.DrawingSurface_MouseUp(surface, Left(320, 220));
            ArtifactRelationSprite line = (ArtifactRelationSprite)surface.diagram.sprites[2];

            // Drawing is the step under test: it must get through the empty image, after which the
            // relation is expected to be confirmed.
            using (Bitmap bitmap = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);
            Assert.True(line.relationData.isConfirmed);
        }

        [Fact]
        public void ClonesASpriteAsADeepCopy()
        {
            RectangleSprite original = new RectangleSprite(DashStyle.Dash, Color.Green, 2, "Border & Fill", Color.Yellow, true, 6);
            original.SetLocation(10, 20, 30, 40);
            original.Name = "box";

            Sprite copy = original.clone();

            Assert.IsType<RectangleSprite>(copy);
            Assert.NotSame(original, copy);
            Assert.Equal("box", copy.Name);
            Assert.Equal(original.position, copy.position);
            // Moving the copy must leave the original at 10,20, showing that the two do not share
            // a position.
            copy.Move(5, 5, Point.Empty);
            Assert.Equal(new Point(10, 20), original.position.Location);
            using (Bitmap bitmap = new Bitmap(60, 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                copy.Draw(g);   // the rounded rectangle (ExtendedGraphics) of the copy
                // 30,45 lies inside the box whether it spans 10..40 by 20..60 or, after the move,
                // 15..45 by 25..65, and it is away from the rounded corners, so it shows the
                // yellow fill.
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(30, 45).ToArgb());
            }
        }

        [Fact]
        public void SavesADiagramToXmlAndReadsItBack()
        {
            DrawingSurface surface = new DrawingSurface();
            ContainerSprite page = surface.diagram;
            page.Name = "Page1";
            LineSprite line = new LineSprite();
            line.Name = "line1";
            line.SetLocation(5, 6, 70, 80);
            page.addPreparedSprite(line);

            XmlDocument doc = new XmlDocument();
            // getXMLNode gives the page as one element, which becomes the root of the document, so
            // the reader below starts at that element.
            doc.AppendChild(page.getXMLNode(doc));
            string xml = doc.OuterXml;

            ContainerSprite loaded = new ContainerSprite();
            XmlTextReader reader = new XmlTextReader(new StringReader(xml));
            // MoveToContent puts the reader on the root element, so GetAttribute can read the
            // page's Name. The name is set on the loaded page by hand before readXMLNode reads the
            // rest.
            reader.MoveToContent();
            loaded.Name = reader.GetAttribute("Name");
            loaded.readXMLNode(reader);

            Assert.Equal("Page1", loaded.Name);
            Assert.Equal(1, loaded.sprites.Count);
            Assert.IsType<LineSprite>(loaded.sprites[0]);
            Assert.Equal("line1", loaded.sprites[0].Name);
            // The line's name, type and rectangle all survive the round trip.
            Assert.Equal(new Rectangle(5, 6, 70, 80), loaded.sprites[0].position);
        }
    }
}
