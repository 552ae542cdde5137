/*
 * Checks the RequirementsFactory1_1 factory in two ways. Through FactoryLoader it checks the lists
 * of elements, artifacts, categories and settings, and the property tables and relation
 * directions. Through DrawnModel it checks which links between drawn sprites the factory accepts
 * and the dictionary SysDic builds from a drawn model. Each fact only hands a static job method to
 * DesignerDomain.Run. Each job builds its own loader or model, so no state is shared between
 * tests. The expected name arrays are compared in sequence, so they also pin the order in which
 * the loader returns its elements, artifacts and categories.
 */
using System.Collections;
using System.Data;
using System.Linq;
using FactoriesCommon;
using SpritesLibrary;
using Tests.Factories;
using Xunit;

namespace Tests.Requirements
{
    // The requirements factory (020), loaded from Factories/RequirementsFactory1_1/ as the designer does.
    public class RequirementsFactoryTests
    {
        /// <summary>
        /// Each job calls this for a loader of its own, so no loaded factory is shared between
        /// tests.
        /// </summary>
        static FactoryLoader Load()
        {
            FactoryLoader loader = new FactoryLoader();
            loader.LoadFactory("RequirementsFactory1_1");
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
            Assert.Equal("RequirementsFactory1_1", loader.GetFactoryName());
            SystemDictionaryElement[] elements = loader.GetFactoryElements();
            // Seven elements in this order: the five artifacts first, then the two relations.
            Assert.Equal(new[] { "Actor", "Concept", "Requirement", "SubRequirement", "Usecase", "Flow", "SubRelation" }, elements.Select(e => e.name));
            // Only Flow and SubRelation carry isRelation, so the artifact list expected next is
            // the element list without these two.
            Assert.Equal(new[] { "Flow", "SubRelation" }, elements.Where(e => e.isRelation).Select(e => e.name));
            Assert.Equal(new[] { "Actor", "Concept", "Requirement", "SubRequirement", "Usecase" }, loader.GetFactoryArtifacts().Select(e => e.name));
            // ToArray keeps the category names in one array, so the per-element check below does
            // not call the loader again for each element.
            string[] categories = loader.GetFactoryCategorys().Select(c => c.name).ToArray();
            Assert.Equal(new[] { "Concepts", "Requirements", "Usecases" }, categories);
            // The belongsTo of every element must name one of the three categories just read.
            Assert.All(elements, e => Assert.Contains(e.belongsTo, categories));
            Assert.Empty(loader.GetFactoryDiagrams());
            FactorySetting[] settings = loader.GetFactorySettings();
            Assert.Equal("ProjectSettings", settings[0].type);
            // The first setting's table is read row by row through its "Field Name" column:
            // ProjectName, then Logo.
            Assert.Equal(new[] { "ProjectName", "Logo" }, settings[0].settingDetails.Rows.Cast<DataRow>().Select(r => (string)r["Field Name"]));
            Assert.False(loader.isLicenseRequired());
        }

        [Fact]
        public void EveryArtifactAndRelationHasADescriptor()
        {
            DesignerDomain.Run(EveryArtifactAndRelationHasADescriptorJob);
        }

        static void EveryArtifactAndRelationHasADescriptorJob()
        {
            FactoryLoader loader = Load();
            foreach (SystemDictionaryElement e in loader.GetFactoryArtifacts())
                Assert.Equal("Name", loader.GetFactoryArtifact("CaltaVio." + e.name).artifactProps.Rows[0]["Field Name"]);
            // Concept aggregates a details artifact with five properties per row, while Actor
            // aggregates nothing, so its lookup gives null.
            FactoryArtifact details = loader.GetAggregatedArtifact("CaltaVio.Concept");
            Assert.Equal("CaltaVio.ConceptDetails", details.type);
            Assert.Equal(new[] { "Name", "Type", "Size", "Description", "Default" }, details.artifactProps.Rows.Cast<DataRow>().Select(r => (string)r["Field Name"]));
            Assert.Null(loader.GetAggregatedArtifact("CaltaVio.Actor"));
            FactoryRelation flow = loader.GetFactoryRelation("CaltaVio.Flow");
            // Flow may only point to an artifact and has no rules object, while SubRelation may
            // only point to a relation.
            Assert.Equal(FactoryRelation.AllowedDirections.ToArtifactOnly, flow.allowedDirections);
            Assert.Null(flow.rules);
            Assert.Equal(FactoryRelation.AllowedDirections.ToRelationOnly, loader.GetFactoryRelation("CaltaVio.SubRelation").allowedDirections);
        }
        [Fact]
        public void ChecksRelationsBetweenDrawnArtifacts()
        {
            DesignerDomain.Run(ChecksRelationsBetweenDrawnArtifactsJob);
        }

        static void ChecksRelationsBetweenDrawnArtifactsJob()
        {
            DrawnModel m = new DrawnModel("RequirementsFactory1_1");
            Sprite order = m.Draw("Usecase", "PlaceOrder");
            Sprite clerk = m.Draw("Actor", "Clerk");
            Sprite main = m.Draw("Requirement", "R1");
            Sprite other = m.Draw("Requirement", "R2");
            Sprite detail = m.Draw("SubRequirement", "R1.1");

            // Link gives the relation name when the factory accepts the link and null when it
            // refuses it. The first Flow from PlaceOrder to Clerk is accepted, while a second
            // identical one and the reversed one are refused.
            Assert.Equal("Flow", m.Link("Flow", order, clerk));
            Assert.Null(m.Link("Flow", order, clerk));        // already there
            Assert.Null(m.Link("Flow", clerk, order));        // wrong ends
            Assert.Equal("SubRelation", m.Link("SubRelation", main, detail));
            // R1.1 already has R1 as its requirement from the link above, so a second SubRelation
            // from R2 is refused.
            Assert.Null(m.Link("SubRelation", other, detail)); // a sub-requirement has one requirement
        }

        [Fact]
        public void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModel()
        {
            DesignerDomain.Run(GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob);
        }

        static void GetSysDicTurnsTheDrawnModelIntoTheTemplatesModelJob()
        {
            DrawnModel m = new DrawnModel("RequirementsFactory1_1");
            Sprite order = m.Draw("Usecase", "PlaceOrder");
            Sprite clerk = m.Draw("Actor", "Clerk");
            Sprite product = m.Draw("Concept", "Product");
            ((ArtifactAggregatorSprite)product).aggsprite.gridData.dataTable.Rows.Add("Price", "Float", "8", "unit price", "0");
            m.Link("Flow", order, clerk);
            m.Link("SubRelation", m.Draw("Requirement", "R1"), m.Draw("SubRequirement", "R1.1"));

            // SysDic is called with empty lists for the first two arguments and null for the
            // third. The fourth is a list whose third entry, "Shop", comes back below as
            // ProjectName.
            object sysDic = m.SysDic(new ArrayList[0], new ArrayList(), null, new ArrayList { "/tmp/p", "/tmp/p/res", "Shop" }, new ArrayList());
            // Get with a collection name and an index reads one item of that collection, and with
            // a name alone it reads a field. Count gives the size of a collection on an item.
            object clerkItem = DrawnModel.Get(sysDic, "Actors", 0);
            Assert.Equal("Clerk", DrawnModel.Get(clerkItem, "Name"));
            Assert.Equal(1, DrawnModel.Count(clerkItem, "Flows"));
            Assert.Equal("PlaceOrder", DrawnModel.Get(DrawnModel.Get(sysDic, "Usecases", 0), "Name"));
            // The Concept's user properties come back as a DataTable holding the one row added
            // above.
            Assert.Equal(1, ((DataTable)DrawnModel.Get(DrawnModel.Get(sysDic, "Concepts", 0), "ConceptUserProps")).Rows.Count);
            // The SubRelation is listed on both of its ends: on the Requirement and on the
            // SubRequirement.
            Assert.Equal(1, DrawnModel.Count(DrawnModel.Get(sysDic, "Requirements", 0), "SubRelations"));
            Assert.Equal(1, DrawnModel.Count(DrawnModel.Get(sysDic, "SubRequirements", 0), "SubRelations"));
            // The first DalrorenFiles item lists the single drawn actor.
            Assert.Equal(1, DrawnModel.Count(DrawnModel.Get(sysDic, "DalrorenFiles", 0), "Actors"));
            Assert.Equal("Shop", DrawnModel.Get(sysDic, "ProjectName"));
        }
    }
}
