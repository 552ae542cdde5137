/*
 * Defines the FlashView artifact. Its constructor sets the .emf image path, disables aggregation
 * and scaling, and appends three rows to the inherited artifactProps table: Name, Title and Flash.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class FlashView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "FlashView";}}

		public FlashView () {
			// The file name comes from Type, so the image is found only if a matching
			// FlashView.emf exists in the factory's Images folder.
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
			propRow[4] = "FlashView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Flash View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Flash";
			propRow[1] = "Media";
			// For this Media row the third column restricts the file to the single extension swf.
			propRow[2] = "swf";
			propRow[3] = "50";
			propRow[4] = "";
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
