using System;
using FactoriesCommon;
using System.Data;
using System.Windows.Forms;


namespace CaltaVio
{
	/// <summary>
	/// The Relation artifact type, drawn from an EMF image and aggregating a RelationEntityField.
	/// </summary>
	[Serializable]
	public class Relation : FactoryArtifact
	{

		public override string Type
		{
			get{return "Relation";}
		}		
	public Relation()
		{
			// set image of the artifact
			imageFileName = Application.StartupPath + "\\Factories\\CML\\Images\\" + this.Type + ".emf";
			// set aggregation type;
			aggregationType = FactoriesCommon.AggregationType.FACTORYARTIFACT;
			// set scaling type
			scalingType = FactoriesCommon.ScalingType.NONE;

			// add name property: necessary
			DataRow row = artifactProps.NewRow();
			// Columns are positional: name, data type, kind, size or option list, then the default
			// value.
			row[0] = "Name";
			row[1] = "String";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "Relation";
			artifactProps.Rows.Add(row);
			// add imageName property: necessary
			row = artifactProps.NewRow();
			row[0] = "ImageName";
			row[1] = "Image";
			row[2] = "GIF";
			row[3] = "20";
			row[4] = Application.StartupPath + "\\Factories\\CML\\Images\\Artifact.gif";
			artifactProps.Rows.Add(row); 
			// add treeImageName property: necessary
			row = artifactProps.NewRow();
			row[0] = "TreeImageName";
			row[1] = "Image";
			row[2] = "GIF";
			row[3] = "20";
			row[4] = Application.StartupPath + "\\Factories\\CML\\Images\\Artifact_Tree.gif";
			artifactProps.Rows.Add(row); 

			// add color property: necessary
			row = artifactProps.NewRow();
			row[0] = "Color";
			row[1] = "Color";
			row[2] = "Ordinary";
			row[3] = "0";
			row[4] = "Red";
			artifactProps.Rows.Add(row); 

			// add allowedDirections property: normal
			row = artifactProps.NewRow();
			row[0] = "AllowedDirections";
			row[1] = "Enum";
			row[2] = "Ordinary";
			// Enum options are separated by semicolons, and the default in column 4 must match one
			// of them.
			row[3] = "None;Source;Destination;Both;None_Both;None_Source;None_Destination;Source_Both;Source_Destination;Destination_Both;None_Both_Source;None_Both_Destination;None_Source_Destination;Source_Both_Destination;None_Both_Source_Destination";
			row[4] = "None";
			artifactProps.Rows.Add(row);

			// add hasOrdinal property: normal
			row = artifactProps.NewRow();
			row[0] = "HasOrdinal";
			row[1] = "Bit";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "false";
			artifactProps.Rows.Add(row);

			// add typedOrdinal property: normal
			row = artifactProps.NewRow();
			row[0] = "TypedOrdinal";
			row[1] = "Bit";
			row[2] = "Ordinary";
			row[3] = "20";
			row[4] = "true";
			artifactProps.Rows.Add(row); 
		}






		/// <summary>
		/// An empty string here means creation is allowed.
		/// </summary>
		public override string IsCreationLegal()
		{
			// no constraints known yet
			return "";
		}

		public override FactoryArtifact GetAggregatedArtifact()
		{
			// in case the artifact is aggregated, then it must be implemented in the factory
			if(aggregationType == FactoriesCommon.AggregationType.FACTORYARTIFACT)
			{
				aggregatedArtifact = new RelationEntityField();
				return aggregatedArtifact;
			}
			else
			// else if aggregation factory then return null
			return null;
		}

		public override FactoriesCommon.ScalingType GetScalingType()
		{
			return scalingType;
		}		

	}
}
