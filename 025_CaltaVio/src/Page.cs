/*
 * Defines the Page artifact. Its constructor sets the .emf image path, disables aggregation and
 * scaling, and appends three rows to the inherited artifactProps table: Name, Description and
 * Backcolor. The overrides report no creation error and no aggregated artifact, and return the
 * stored scaling type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class Page:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "Page";}}

		public Page () {
			// Built from Type, so the image is expected as Page.emf in the factory's Images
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
			propRow[4] = "Page";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Description";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "My Page";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Backcolor";
			propRow[1] = "Color";
			propRow[2] = "cause";
			propRow[3] = "50";
			// Backcolor is typed "Color", and its default is stored as a hex colour string in
			// #RRGGBB form.
			propRow[4] = "#F7A93C";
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
