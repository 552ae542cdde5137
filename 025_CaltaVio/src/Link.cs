/*
 * Defines the Link artifact. Its constructor sets the .emf image path, disables aggregation and
 * scaling, and appends three rows to the inherited artifactProps table: Name, DisplayName and Url.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class Link:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "Link";}}

		public Link () {
			// Built from Type, so the image is expected as Link.emf under the factory's Images
			// folder.
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			scalingType = ScalingType.NONE;

			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = "Name";
			propRow[1] = "String";
			propRow[2] = "Ordinary";
			propRow[3] = "20";
			propRow[4] = "Link";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "DisplayName";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Link";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Url";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			// Url defaults to "#" until a real address is entered.
			propRow[4] = "#";
			artifactProps.Rows.Add(propRow);
		}

		public override string IsCreationLegal()
		{
			return "";
		}
		public override FactoryArtifact GetAggregatedArtifact()
		{
			return null;
		}
 
		public override ScalingType GetScalingType()
		{
			return scalingType;
		}

	}
}
