/*
 * Defines the VideoView artifact. Its constructor sets the .emf image path, disables aggregation
 * and scaling, and appends three rows to the inherited artifactProps table: Name, Title and Video.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class VideoView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "VideoView";}}

		public VideoView () {
			// Built from Type, so this resolves to VideoView.emf in the factory's Images folder.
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
			propRow[4] = "VideoView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Video View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Video";
			propRow[1] = "Media";
			// The row order Name, Title, Video matters, because VideoViewInterface reads these
			// values from data positions 0, 1 and 2.
			propRow[2] = "wmv;avi;dat;mpeg";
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
