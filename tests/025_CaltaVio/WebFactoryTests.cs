/*
 * Loads the web factory by name and checks what it reports: its elements, artifacts, categories,
 * settings, per-artifact property tables, which relations may join drawn sprites, and the object
 * model a drawn diagram turns into. Each fact only passes a static job to DesignerDomain.Run, and
 * all loading and assertions happen inside that job. Jobs build their own FactoryLoader or
 * DrawnModel, so no state is shared between tests.
 */
using System.Collections;
using System.Data;
using System.Linq;
using FactoriesCommon;
using SpritesLibrary;
using Tests.Factories;
using Xunit;

namespace Tests.Web
{
    // The web factory (025), loaded from Factories/WebFactory1_1/ as the designer does.
    public class WebFactoryTests
    {
        /// <summary>
        /// Listed in alphabetical order, the order in which the factory returns its artifacts and
        /// its view elements.
        /// </summary>
        static readonly string[] Views = { "AudioView", "FlashView", "HeadLine", "ImageView", "Link", "Menu", "Page", "TextView", "VideoView" };

        static FactoryLoader Load()
        {
            // A new loader per job keeps factory state separate between tests.
            FactoryLoader loader = new FactoryLoader();
            loader.LoadFactory("WebFactory1_1");
            return loader;
        }

        [Fact]
        public void LoadsAndDescribesTheFactory()
        {
            DesignerDomain.Run(LoadsAndDescribesTheFactoryJob);
        }

        static void LoadsAndDescribesTheFactoryJob()
        {
            FactoryLoader loader = Load();
            Assert.Equal("WebFactory1_1", loader.GetFactoryName());
            SystemDictionaryElement[] elements = loader.GetFactoryElements();
            // The elements are the nine views followed by Content, which is the only one flagged
            // as a relation.
            Assert.Equal(Views.Concat(new[] { "Content" }), elements.Select(e => e.name));
            Assert.Equal(new[] { "Content" }, elements.Where(e => e.isRelation).Select(e => e.name));
            Assert.Equal(Views, loader.GetFactoryArtifacts().Select(e => e.name));
            string[] categories = loader.GetFactoryCategorys().Select(c => c.name).ToArray();
            Assert.Equal(new[] { "Rules", "Views" }, categories);
            // Every element must belong to one of the two categories.
            Assert.All(elements, e => Assert.Contains(e.belongsTo, categories));
            Assert.Empty(loader.GetFactoryDiagrams());
            FactorySetting[] settings = loader.GetFactorySettings();
            Assert.Equal(5, settings.Length);
            // The first setting's table has exactly these four field names, in this order.
            Assert.Equal(new[] { "Backcolor", "Forecolor", "AboutUsLink", "ContactUsLink" },
                settings[0].settingDetails.Rows.Cast<DataRow>().Select(r => (string)r["Field Name"]));
            Assert.Equal("Enable", loader.TemplateCompilation());
        }

        [Fact]
        public void EveryArtifactAndRelationHasADescriptor()
        {
            DesignerDomain.Run(EveryArtifactAndRelationHasADescriptorJob);
        }

        static void EveryArtifactAndRelationHasADescriptorJob()
        {
            FactoryLoader loader = Load();
            foreach (string view in Views)
            {
                FactoryArtifact artifact = loader.GetFactoryArtifact("CaltaVio." + view);
                // Every artifact's property table starts with a Name row.
                Assert.Equal("Name", artifact.artifactProps.Rows[0]["Field Name"]);
                // Only the end of the image path is checked, since the start depends on where the
                // program runs.
                Assert.EndsWith(@"\Factories\WebFactory1_1\Images\" + view + ".emf", artifact.imageFileName);
                Assert.Null(loader.GetAggregatedArtifact("CaltaVio." + view));
            }
            // Rows.Find looks the row up by the table's primary key, here the field name.
            Assert.Equal("#F7A93C", loader.GetFactoryArtifact("CaltaVio.Page").artifactProps.Rows.Find("Backcolor")["Default"]);
            FactoryRelation content = loader.GetFactoryRelation("CaltaVio.Content");
            Assert.Equal("CaltaVio.Content", content.type);
            Assert.Null(content.rules);
            Assert.Equal("SL", content.relationProps.Rows.Find("Rank")["Visibility"]);
        }
        [Fact]
        public void ChecksRelationsBetweenDrawnArtifacts()
        {
            DesignerDomain.Run(ChecksRelationsBetweenDrawnArtifactsJob);
        }

        static void ChecksRelationsBetweenDrawnArtifactsJob()
        {
            DrawnModel m = new DrawnModel("WebFactory1_1");
            Sprite home = m.Draw("Page", "Home");
            Sprite about = m.Draw("Page", "About");
            Sprite title = m.Draw("HeadLine", "Title");

            // Link returns the relation name when the link is accepted and null when it is
            // refused.
            Assert.Equal("Content", m.Link("Content", home, title));
            Assert.Null(m.Link("Content", home, title));      // already there
            Assert.Null(m.Link("Content", title, about));     // wrong ends
            Assert.Null(m.Link("Content", home, m.Draw("Menu", "Top")));
            // Title is already linked from Home, so linking it from About is refused.
            Assert.Null(m.Link("Content", about, title));     // a view sits on one page
            Assert.Equal("Content", m.Link("Content", about, m.Draw("TextView", "Body")));
        }

        [Fact]
        public void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModel()
        {
            DesignerDomain.Run(GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob);
        }

        static void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob()
        {
            DrawnModel m = new DrawnModel("WebFactory1_1");
            Sprite home = m.Draw("Page", "Home");
            m.Link("Content", home, m.Draw("HeadLine", "Title"));
            m.Link("Content", home, m.Draw("ImageView", "Logo"));

            // The last list gives the output folder, which appears as the first ExecutorSettings
            // entry below.
            object sysDic = m.SysDic(new ArrayList[0], new ArrayList(), null, new ArrayList { "/tmp/p", "/tmp/p/res", "Site" }, new ArrayList { "/tmp/out" });
            object page = DrawnModel.Get(sysDic, "Pages", 0);
            Assert.Equal("Home", DrawnModel.Get(page, "Name"));
            // Both links drawn from Home appear as its contents, in the order they were drawn.
            Assert.Equal(2, DrawnModel.Count(page, "Contents"));
            Assert.Equal("Title", DrawnModel.Get(DrawnModel.Get(DrawnModel.Get(page, "Contents", 0), "DestinationArtifact"), "Name"));
            Assert.Equal(1, DrawnModel.Count(sysDic, "HeadLines"));
            Assert.Equal(1, DrawnModel.Count(sysDic, "ImageViews"));
            Assert.Equal(1, DrawnModel.Count(DrawnModel.Get(sysDic, "DalrorenFiles", 0), "Pages"));
            Assert.Equal("/tmp/out", DrawnModel.Get(sysDic, "ExecutorSettings", 0));
        }
    }
}
