/*
 * Defines the AudioView artifact. Its constructor sets the .emf image path, turns off aggregation
 * and scaling, and appends three rows to the inherited artifactProps table: Name, Title and Audio.
 * The overrides report no creation error and no aggregated artifact, and return the stored scaling
 * type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable] public class AudioView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "AudioView";}}

		public AudioView () {
			// The path is built from Type, so changing Type also changes which .emf file is looked
			// up under the application's Factories folder.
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
			propRow[4] = "AudioView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Title";
			propRow[1] = "String";
			propRow[2] = "cause";
			propRow[3] = "50";
			propRow[4] = "Audio View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = "Audio";
			propRow[1] = "Media";
			// Here the third column holds a semicolon-separated list of accepted file extensions
			// instead of a word such as "cause".
			propRow[2] = "mp3;wma;wav;rm;ram";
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
