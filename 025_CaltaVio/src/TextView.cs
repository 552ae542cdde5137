using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	/// <summary>
	/// Text block; its Text property gets a larger size than the other string fields.
	/// </summary>
	[Serializable] public class TextView:FactoriesCommon.FactoryArtifact
	{
		public override string Type { get { return "TextView";}}

		public TextView () {
			// The image path is built from Type, so a TextView.emf file must exist.
			imageFileName = Application.StartupPath + "\\Factories\\WebFactory1_1\\Images\\" + this.Type + ".emf";

			aggregationType = AggregationType.NONE;
			scalingType = ScalingType.NONE;

			// Rows are read by position, so keep Name, Title, Text in this order.
			DataRow propRow;
			//PropDescription Name
			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Name";
			propRow[1] = (object) "String";
			propRow[2] = (object) "Ordinary";
			propRow[3] = (object) "20";
			propRow[4] = (object) "TextView";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Title";
			propRow[1] = (object) "String";
			propRow[2] = (object) "cause";
			propRow[3] = (object) "50";
			propRow[4] = (object) "Text View";
			artifactProps.Rows.Add(propRow);

			propRow = artifactProps.NewRow();
			propRow[0] = (object) "Text";
			propRow[1] = (object) "String";
			propRow[2] = (object) "cause";
			// 300 here, against 50 for the other string fields, leaves room for body text.
			propRow[3] = (object) "300";
			propRow[4] = (object) "Write here your text";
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
