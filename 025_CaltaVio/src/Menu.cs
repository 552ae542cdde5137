/*
 * Defines the Menu artifact. It has the same three rows as Link (Name, DisplayName and Url) but
 * uses AUTOMATIC scaling. The constructor sets the .emf image path and disables aggregation. The
 * overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class Menu:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "Menu";}}

		public Menu () {
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			// GetScalingType returns this value, so Menu is the only artifact in this factory
			// reporting AUTOMATIC scaling.
			scalingType = ScalingType.AUTOMATIC;

			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = "Name";
			propRow[1] = "String";
			propRow[2] = "Ordinary";
			propRow[3] = "20";
			propRow[4] = "Menu";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "DisplayName";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Menu";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Url";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			// Url defaults to "#" until a target is set.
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
