using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	/// <summary>
	/// Flash block; Type must match the "FlashView" dictionary entry and the FlashView.emf image
	/// name.
	/// </summary>
	[Serializable] public class FlashView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "FlashView";}}

		public FlashView () {
			// The image path is built from Type, so the .emf file must carry the same name.
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			scalingType = ScalingType.NONE;

			// Rows are read by position, so the Name, Title, Flash order must stay fixed.
			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Name";
			propRow[1] = (object) "String";
			propRow[2] = (object) "Ordinary";
			propRow[3] = (object) "20";
			propRow[4] = (object) "FlashView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Title";
			propRow[1] = (object) "String";
			propRow[2] = (object) "cause";
			propRow[3] = (object) "50";
			propRow[4] = (object) "Flash View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Flash";
			propRow[1] = (object) "Media";
			// Only the swf extension is offered for this media property.
			propRow[2] = (object) "swf";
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
