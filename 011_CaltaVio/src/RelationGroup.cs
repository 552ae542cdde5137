/*
 * Defines a relation group artifact. Its constructor sets an image path from the type name, turns
 * scaling off and adds four property rows. When its aggregation type is Database it creates an
 * EntityField as its aggregated artifact; otherwise it has none.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable]
	public class RelationGroup : FactoryArtifact
	{
		public override string Type
		{
			get {return "RelationGroup";}
		}

		public RelationGroup()
		{
			// Type returns a constant, so this path ends in RelationGroup.emf under the
			// application folder's Images directory.
			imageFileName=Application.StartupPath+"\\Factories\\CML\\Images\\"+Type+".emf";
			scalingType=ScalingType.None;

			DataRow dr=artifactProps.NewRow();
			dr[0]="Name";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Artifact";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="ImageName";
			dr[1]="Image";
			dr[2]="GIF";
			dr[3]="20";
			dr[4]=Application.StartupPath+"\\Factories\\CML\\Images\\Artifact.gif";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="TreeImageName";
			dr[1]="Image";
			dr[2]="GIF";
			dr[3]="20";
			dr[4]=Application.StartupPath+"\\Factories\\CML\\Images\\Artifact_Tree.gif";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="ScalingType";
			dr[1]="Enum";
			dr[2]="Ordinary";
			dr[3]="None;BothDimentions;Width;Height";
			dr[4]="None";
			artifactProps.Rows.Add(dr);
		}

		public override string IsCreationLegal()
		{
			return "";
		}

		public override FactoryArtifact GetAggregatedArtifact()
		{
			if (aggregationType==AggregationType.Database)
			{
				// Each call builds a new EntityField and also stores it in the inherited
				// aggregatedArtifact field, replacing any earlier one.
				aggregatedArtifact=new EntityField();
				return aggregatedArtifact;
			}
			else
				return null;
		}

		public override ScalingType GetScalingType()
		{
			return scalingType;
		}
    }
}
