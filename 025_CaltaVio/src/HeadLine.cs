/*
 * Defines the HeadLine artifact. Its constructor sets the .emf image path, disables aggregation,
 * and sets scaling to DIPOSITION. It then appends five rows to the inherited artifactProps table:
 * Name, Title, Description, Link and Image. The overrides report no creation error and no
 * aggregated artifact, and return the stored scaling type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class HeadLine:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "HeadLine";}}

		public HeadLine () {
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			// This is one of only two artifacts in the factory whose scaling is not NONE, and
			// GetScalingType passes this value back unchanged.
			scalingType = ScalingType.DIPOSITION;

			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = "Name";
			propRow[1] = "String";
			propRow[2] = "Ordinary";
			propRow[3] = "20";
			propRow[4] = "HeadLine";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "HeadLine";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Description";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Write here your description";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Link";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			// The default link value is "#" until the user supplies a real target.
			propRow[4] = "#";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Image";
			propRow[1] = "Image";
			// The Image row's third column lists the accepted picture extensions, separated by
			// semicolons.
			propRow[2] = "gif;png;jpg;jpeg";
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
