/*
 * Defines the TextView artifact. Its constructor sets the .emf image path, disables aggregation
 * and scaling, and appends three rows to the inherited artifactProps table: Name, Title and Text.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class TextView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "TextView";}}

		public TextView () {
			// Built from Type, so this resolves to TextView.emf in the factory's Images folder.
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
			propRow[4] = "TextView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Text View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Text";
			propRow[1] = "String";
			propRow[2] = "cause";
			// The Text row carries 300 in this column, where every other String row in this
			// factory carries 20 or 50.
			propRow[3] = "300";
			propRow[4] = "Write here your text";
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
