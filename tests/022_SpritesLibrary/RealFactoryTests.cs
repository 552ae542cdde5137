/*
 * Loads the CML factory with FactoryLoader inside a separate AppDomain, places three artifacts,
 * draws three Containment lines on a DrawingSurface, and renders after each line so the factory's
 * check runs on it. The job cannot assert across the domain boundary, so it folds every
 * expectation into one string stored with SetData under "result". The string is "ok" when all
 * expectations hold and otherwise a summary or the exception text. The test reads it back with
 * GetData and compares it to "ok".
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FactoriesCommon;
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.SpriteCreators;
using Xunit;

namespace Tests.Sprites
{
    // A relation drawn between artifacts of a real factory (out/Factories/CML, loaded by
    // FactoryLoader from BaseDirectory\Factories\CML): the factory's check decides whether the line stays.
    [Collection("Sprites")]
    public class RealFactoryTests
    {
        [Fact]
        public void TheFactoryAcceptsOrRefusesADrawnRelation()
        {
            // FactoryLoader builds its path from a base directory ending in a separator, as the designer's does.
            AppDomainSetup setup = new AppDomainSetup();
            // Any trailing separator is trimmed and exactly one is added back, so the base path
            // ends in a single separator.
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            AppDomain domain = AppDomain.CreateDomain("Designer022", null, setup);
            try
            {
                domain.DoCallBack(ConnectJob);
                Assert.Equal("ok", domain.GetData("result"));
            }
            finally
            {
                // Unloading in finally drops the domain and the assemblies loaded into it even
                // when the assert fails.
                AppDomain.Unload(domain);
            }
        }

        static void ConnectJob()
        {
            string result;
            try
            {
                FactoryLoader loader = new FactoryLoader();
                loader.LoadFactory("CML");
                DrawingSurface surface = new DrawingSurface();
                Sprite customer = Place(surface, loader, "Artifact", 20, 20);
                Sprite order = Place(surface, loader, "Artifact", 300, 20);
                Sprite sales = Place(surface, loader, "Category", 150, 250);

                ArtifactRelationSprite kept = Connect(surface, loader, customer, order);
                ArtifactRelationSprite dropped = Connect(surface, loader, customer, sales);
                ArtifactRelationSprite dangling = Connect(surface, loader, order, null);

                // kept (Artifact to Artifact) must be a confirmed Containment that stays in the
                // list and is the only relation of customer's main artifact. dropped (Artifact to
                // Category) must be deleted and gone from the list, and dangling, with one end on
                // empty space, must be deleted.
                result = kept.relationData.isConfirmed && kept.Type == "Containment" && !kept.deleted
                    && surface.diagram.sprites.contains(kept) && customer.GetMainArtifact().relations.Count == 1
                    && dropped.deleted && !surface.diagram.sprites.contains(dropped) && dangling.deleted
                    ? "ok" : "kept: " + kept.relationData.isConfirmed + " " + kept.deleted + ", dropped: " + dropped.deleted;
            }
            catch (Exception e)
            {
                result = e.ToString();
            }
            AppDomain.CurrentDomain.SetData("result", result);
        }

        static Sprite Place(DrawingSurface surface, FactoryLoader loader, string type, int x, int y)
        {
            FactoryArtifact artifact = loader.GetFactoryArtifact("CaltaVio." + type);
            // The aggregated artifact is fetched separately and attached before the creator is
            // built from the artifact.
            artifact.aggregatedArtifact = loader.GetAggregatedArtifact("CaltaVio." + type);
            surface.SetSpriteCreator(new ArtifactSpriteCreator(artifact));
            surface.DrawingSurface_MouseDown(surface, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            return surface.diagram.sprites[surface.diagram.sprites.Count - 1];
        }

        static ArtifactRelationSprite Connect(DrawingSurface surface, FactoryLoader loader, Sprite from, Sprite to)
        {
            FactoryRelation relation = loader.GetFactoryRelation("CaltaVio.Containment");
            // The relation is handed the loader it came from before any line is drawn.
            relation.factoryLoader = loader;
            surface.SetSpriteCreator(new ArtifactRelationSpriteCreator(relation));
            Point a = Center(from.GetMainArtifact().position);
            // 480,380 lies inside the 500 by 400 bitmap, away from every placed artifact.
            Point b = to == null ? new Point(480, 380) : Center(to.GetMainArtifact().position);   // null: an end on empty space
            surface.DrawingSurface_MouseDown(surface, new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
            surface.DrawingSurface_MouseUp(surface, new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
            ArtifactRelationSprite line = (ArtifactRelationSprite)surface.diagram.sprites[surface.diagram.sprites.Count - 1];
            using (Bitmap bitmap = new Bitmap(500, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
                surface.diagram.Draw(g);
            return line;
        }

        /// <summary>
        /// Width and height are halved by integer division, so a rectangle 20,20,35,50 has its
        /// center at 37,45.
        /// </summary>
        static Point Center(Rectangle r) { return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); }
    }
}
