/*
 * Defines the ImageView artifact. Its constructor sets the .emf image path, disables aggregation
 * and scaling, and appends three rows to the inherited artifactProps table: Name, Title and Image.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class ImageView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "ImageView";}}

		public ImageView () {
			// Built from Type, so this resolves to ImageView.emf in the factory's Images folder.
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
			propRow[4] = "ImageView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Image View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Image";
			propRow[1] = "Image";
			// This list accepts ico and bmp in addition to the formats the HeadLine image row
			// allows.
			propRow[2] = "gif;jpg;jpeg;png;ico;bmp";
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
