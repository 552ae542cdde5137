/*
 * Loads the CML factory through FactoryLoader and checks what it declares. It then draws artifacts
 * on a DrawnModel page to see which links the factory and its rules module accept, and finally
 * turns a drawing into the templates' model through the factory's GetSysDic. Each [Fact] only
 * passes a static job to DesignerDomain.Run, which runs jobs in a separate domain one at a time.
 * The asserts therefore live in the jobs, and a failed one comes back as its exception text. Every
 * job builds its own loader or model, and nothing is shared between jobs.
 */
using System.Data;
using System.Linq;
using System.Collections;
using FactoriesCommon;
using SpritesLibrary;
using Tests.Factories;
using Xunit;

namespace Tests.CML
{
    // The CML factory (011) with its rules module (015), loaded from Factories/CML/ as the designer does.
    public class CmlFactoryTests
    {
        /// <summary>
        /// A fresh loader per job; LoadFactory finds the factory by name under the domain's
        /// Factories folder.
        /// </summary>
        static FactoryLoader Load()
        {
            FactoryLoader loader = new FactoryLoader();
            loader.LoadFactory("CML");
            return loader;
        }

        [Fact]
        public void LoadsAndDescribesTheFactory()
        {
            // A static job has no target object to carry into the other domain.
            DesignerDomain.Run(LoadsAndDescribesTheFactoryJob);
        }

        static void LoadsAndDescribesTheFactoryJob()
        {
            FactoryLoader loader = Load();
            Assert.Equal("CML", loader.GetFactoryName());
            SystemDictionaryElement[] elements = loader.GetFactoryElements();
            // Elements come in the factory's declared order, and the four relation kinds are the
            // ones flagged isRelation.
            Assert.Equal(new[] { "Artifact", "Relation", "Containment", "Support", "BiSupport", "RelationGroup", "Setting", "Category", "Association", "Diagram" },
                elements.Select(e => e.name));
            Assert.Equal(new[] { "Containment", "Support", "BiSupport", "Association" }, elements.Where(e => e.isRelation).Select(e => e.name));
            Assert.EndsWith(@"\Factories\CML\Images\Artifact_Tree.gif", elements[0].treeImage);
            // Artifacts are exactly the elements that are not relations, in the same order.
            Assert.Equal(new[] { "Artifact", "Relation", "RelationGroup", "Setting", "Category", "Diagram" }, loader.GetFactoryArtifacts().Select(e => e.name));
            string[] categories = loader.GetFactoryCategorys().Select(c => c.name).ToArray();
            Assert.Equal(new[] { "Rules", "Grouping", "Settings" }, categories);
            Assert.All(elements, e => Assert.Contains(e.belongsTo, categories));
            // A factory without diagrams gives null here, not an empty array.
            Assert.Null(loader.GetFactoryDiagrams());
            FactorySetting[] settings = loader.GetFactorySettings();
            Assert.Equal(new[] { "FactoryName", "FactoryIcon", "Compilation", "Licensing" },
                settings[0].settingDetails.Rows.Cast<DataRow>().Select(r => (string)r["Field Name"]));
            Assert.True(loader.isLicenseRequired());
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
            foreach (SystemDictionaryElement e in loader.GetFactoryElements().Where(e => !e.isRelation))
            {
                // Descriptors are looked up by the element name under the CaltaVio prefix, and
                // each artifact's first property is Name.
                FactoryArtifact artifact = loader.GetFactoryArtifact("CaltaVio." + e.name);
                Assert.Equal("Name", artifact.artifactProps.Rows[0]["Field Name"]);
                Assert.EndsWith(@"\Factories\CML\Images\" + e.name + ".emf", artifact.imageFileName);
            }
            // Rows.Find needs a primary key, so these lookups hold only while the props tables
            // stay keyed, here by field name.
            Assert.Equal("Category", loader.GetFactoryArtifact("CaltaVio.Category").artifactProps.Rows.Find("Name")["Default"]);
            Assert.Equal("None;BothDimentions;Width;Height", loader.GetFactoryArtifact("CaltaVio.Setting").artifactProps.Rows.Find("ScalingType")["Size"]);
            Assert.Equal(3, loader.GetFactoryArtifact("CaltaVio.TestArtifact").artifactProps.Rows.Count);

            // Artifact aggregates EntityField rows with five properties. Diagram aggregates
            // nothing and gives null, which is what makes DrawnModel.Draw use a plain
            // ArtifactSprite.
            FactoryArtifact fields = loader.GetAggregatedArtifact("CaltaVio.Artifact");
            Assert.Equal("CaltaVio.EntityField", fields.type);
            Assert.Equal(5, fields.artifactProps.Rows.Count);
            Assert.Equal("CaltaVio.RelationEntityField", loader.GetAggregatedArtifact("CaltaVio.Relation").type);
            Assert.Null(loader.GetAggregatedArtifact("CaltaVio.Diagram"));

            foreach (SystemDictionaryElement e in loader.GetFactoryElements().Where(e => e.isRelation))
                Assert.Equal("CaltaVio." + e.name, loader.GetFactoryRelation("CaltaVio." + e.name).type);
            FactoryRelation biSupport = loader.GetFactoryRelation("CaltaVio.BiSupport");
            // BiSupport's rules object comes from the CMLRules assembly, while Support carries
            // none.
            Assert.Equal("CMLRules", biSupport.rules.GetType().Assembly.GetName().Name);
            Assert.Equal("One;Many", biSupport.relationProps.Rows.Find("SourceOrdinal")["Size"]);
            Assert.Equal("NONE", biSupport.relationProps.Rows.Find("IsConservative")["Visibility"]);
            Assert.Null(loader.GetFactoryRelation("CaltaVio.Support").rules);
            Assert.Equal(FactoryRelation.AllowedDirections.SourceDest, loader.GetFactoryRelation("CaltaVio.Support").allowedDirections);
            Assert.Equal(3, loader.GetFactoryRelation("CaltaVio.UserRelation").relationProps.Rows.Count);
        }
        [Fact]
        public void ChecksRelationsBetweenDrawnArtifacts()
        {
            DesignerDomain.Run(ChecksRelationsBetweenDrawnArtifactsJob);
        }

        static void ChecksRelationsBetweenDrawnArtifactsJob()
        {
            DrawnModel m = new DrawnModel("CML");
            // Reading the report first starts the checks on an already-read report. The asserts
            // below show each read returning only what came since the last one: the Support
            // message does not come back with the BiSupport one.
            m.Loader.GetReport();
            Sprite customer = m.Draw("Artifact", "Customer");
            Sprite order = m.Draw("Artifact", "Order");
            Sprite invoice = m.Draw("Artifact", "Invoice");
            Sprite sales = m.Draw("Category", "Sales");
            Sprite places = m.Draw("Relation", "Places");

            Assert.Equal("Containment", m.Link("Containment", customer, order));
            Assert.Null(m.Link("Containment", customer, order));          // already there
            Assert.Null(m.Link("Containment", customer, invoice));        // one to one
            Assert.Null(m.Link("Containment", customer, sales));          // wrong end
            // The factory may answer with another type than the one asked for: an Association to a
            // Category becomes AssociateToCategory, and Link rebuilds the relation from that
            // answer.
            Assert.Equal("AssociateToCategory", m.Link("Association", customer, sales));
            Assert.Empty(m.Loader.GetReport());

            // A refusal can leave a message in the report, and this one names the allowed source
            // type.
            Assert.Null(m.Link("Support", sales, places));
            Assert.Equal(new object[] { "The source of (Support) relation can only be (Artifact)" }, m.Loader.GetReport().ToArray());
            Assert.Equal("Support", m.Link("Support", customer, places));

            // The rules module refuses a BiSupport to a relation that already has a Support.
            Assert.Null(m.Link("BiSupport", order, places));
            Assert.Equal(new object[] { "You cannot use (BiSupport) with (Support)" }, m.Loader.GetReport().ToArray());
            // The same BiSupport is accepted to a relation that has no Support.
            Assert.Equal("BiSupport", m.Link("BiSupport", order, m.Draw("Relation", "Pays")));
            Assert.Empty(m.Loader.GetReport());

            // UserRelation has no check of its own: FactoryRelation's allows it.
            Assert.Equal("UserRelation", m.Link("UserRelation", order, invoice));
            // In the templates' model, Pays is the destination of that BiSupport.
            ArrayList details = new ArrayList { "Shop", "shop.gif", new[] { "Enable" }, false };
            object sysDic = m.SysDic(new[] { details }, new ArrayList(), null, new ArrayList { "/tmp/p", "/tmp/p/res", "Shop" }, new ArrayList());
            // Relations keep drawing order, so Places is item 0 and Pays is item 1.
            object pays = DrawnModel.Get(sysDic, "Relations", 1);
            Assert.Equal("Pays", DrawnModel.Get(pays, "Name"));
            // The BiSupport drawn from Order to Pays shows up on Pays, marked as its destination.
            Assert.True((bool)DrawnModel.Get(DrawnModel.Get(pays, "BiSupports", 0), "IsDestination"));
        }

        [Fact]
        public void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModel()
        {
            DesignerDomain.Run(GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob);
        }

        static void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob()
        {
            DrawnModel m = new DrawnModel("CML");
            Sprite customer = m.Draw("Artifact", "Customer");
            ((ArtifactAggregatorSprite)customer).aggsprite.gridData.dataTable.Rows.Add("Id", "Integer", "Ordinary", "20", "0");
            Sprite order = m.Draw("Artifact", "Order");
            Sprite places = m.Draw("Relation", "Places");
            Sprite sales = m.Draw("Category", "Sales");
            m.Draw("Setting", "Colors");
            m.Draw("RelationGroup", "Trade");
            m.Draw("Diagram", "Overview");
            m.Link("Containment", customer, order);
            m.Link("Support", customer, places);
            m.Link("Association", places, sales);

            ArrayList details = new ArrayList { "Shop", "shop.gif", new[] { "Enable" }, false };
            object sysDic = m.SysDic(new[] { details }, new ArrayList(), null, new ArrayList { "/tmp/p", "/tmp/p/res", "Shop" }, new ArrayList());
            // Seven sprites are drawn, but only Artifact-type sprites count here; Places, Sales
            // and the rest land in their own lists.
            Assert.Equal(2, DrawnModel.Count(sysDic, "Artifacts"));
            object first = DrawnModel.Get(sysDic, "Artifacts", 0);
            Assert.Equal("Customer", DrawnModel.Get(first, "Name"));
            Assert.Equal("Id", DrawnModel.Get(DrawnModel.Get(first, "EntityFields", 0), "Name"));
            Assert.Equal(1, DrawnModel.Count(first, "Containments"));
            // Customer holds the Containment to Order and the Support to Places.
            Assert.Equal(1, DrawnModel.Count(first, "Supports"));
            object relation = DrawnModel.Get(sysDic, "Relations", 0);
            Assert.Equal("Places", DrawnModel.Get(relation, "Name"));
            Assert.Equal(1, DrawnModel.Count(relation, "Supports"));
            Assert.Equal(1, DrawnModel.Count(relation, "AssociateToCategorys"));
            Assert.Equal("Sales", DrawnModel.Get(DrawnModel.Get(sysDic, "Categorys", 0), "Name"));
            Assert.Equal(1, DrawnModel.Count(sysDic, "Settings"));
            Assert.Equal(1, DrawnModel.Count(sysDic, "RelationGroups"));
            Assert.Equal(1, DrawnModel.Count(sysDic, "Diagrams"));
            // There is one file per page, named after the page that DrawnModel sets up, and its
            // counts match the model-wide artifact and relation lists.
            object file = DrawnModel.Get(sysDic, "DalrorenFiles", 0);
            Assert.Equal("Page1", DrawnModel.Get(file, "Name"));
            Assert.Equal(2, DrawnModel.Count(file, "Artifacts"));
            Assert.Equal(1, DrawnModel.Count(file, "Relations"));
            Assert.Equal("Shop", DrawnModel.Get(DrawnModel.Get(sysDic, "FactoryDetails"), "FactoryName"));
            Assert.Equal("Shop", DrawnModel.Get(sysDic, "ProjectName"));
        }
    }
}
