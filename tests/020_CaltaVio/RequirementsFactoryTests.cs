using System.Data;
using System.Linq;
using FactoriesCommon;
using Tests.Factories;
using Xunit;

namespace Tests.Requirements
{
    // The requirements factory (020), loaded from Factories/RequirementsFactory1_1/ as the designer does.
    public class RequirementsFactoryTests
    {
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
            Assert.Equal(new[] { "Actor", "Concept", "Requirement", "SubRequirement", "Usecase", "Flow", "SubRelation" }, elements.Select(e => e.name));
            Assert.Equal(new[] { "Flow", "SubRelation" }, elements.Where(e => e.isRelation).Select(e => e.name));
            Assert.Equal(new[] { "Actor", "Concept", "Requirement", "SubRequirement", "Usecase" }, loader.GetFactoryArtifacts().Select(e => e.name));
            string[] categories = loader.GetFactoryCategorys().Select(c => c.name).ToArray();
            Assert.Equal(new[] { "Concepts", "Requirements", "Usecases" }, categories);
            Assert.All(elements, e => Assert.Contains(e.belongsTo, categories));
            Assert.Empty(loader.GetFactoryDiagrams());
            FactorySetting[] settings = loader.GetFactorySettings();
            Assert.Equal("ProjectSettings", settings[0].type);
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
            FactoryArtifact details = loader.GetAggregatedArtifact("CaltaVio.Concept");
            Assert.Equal("CaltaVio.ConceptDetails", details.type);
            Assert.Equal(new[] { "Name", "Type", "Size", "Description", "Default" }, details.artifactProps.Rows.Cast<DataRow>().Select(r => (string)r["Field Name"]));
            Assert.Null(loader.GetAggregatedArtifact("CaltaVio.Actor"));
            FactoryRelation flow = loader.GetFactoryRelation("CaltaVio.Flow");
            Assert.Equal(FactoryRelation.AllowedDirections.ToArtifactOnly, flow.allowedDirections);
            Assert.Null(flow.rules);
            Assert.Equal(FactoryRelation.AllowedDirections.ToRelationOnly, loader.GetFactoryRelation("CaltaVio.SubRelation").allowedDirections);
        }
    }
}
