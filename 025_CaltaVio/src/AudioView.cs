using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	/// <summary>
	/// Audio block for the page designer; its Type string must equal the "AudioView" entry in
	/// FactorySystemDictionary and the .emf image file name.
	/// </summary>
	[Serializable] public class AudioView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "AudioView";}}

		public AudioView () {
			// The designer image is looked up by Type, so renaming Type also needs a matching
			// AudioView.emf under the Images folder.
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			scalingType = ScalingType.NONE;

			// Each row holds name, kind, a kind-specific setting, a size and a default value, in
			// that column order; interface classes read values by this row order.
			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Name";
			propRow[1] = (object) "String";
			propRow[2] = (object) "Ordinary";
			propRow[3] = (object) "20";
			propRow[4] = (object) "AudioView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Title";
			propRow[1] = (object) "String";
			propRow[2] = (object) "cause";
			propRow[3] = (object) "50";
			propRow[4] = (object) "Audio View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Audio";
			propRow[1] = (object) "Media";
			// For "Media" rows the third column lists the allowed file extensions, separated by
			// semicolons.
			propRow[2] = (object) "mp3;wma;wav;rm;ram";
			propRow[3] = (object) "50";
			propRow[4] = (object) "";
			artifactProps.Rows.Add(propRow);
		}

		public override string IsCreationLegal()
		{
			// An empty string means creation is always allowed.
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
