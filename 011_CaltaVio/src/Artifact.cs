/*
 * Describes the Artifact diagram element: the constructor fills in its image path, sets it to both
 * contain and be contained with no scaling, and adds editable property rows for its name, three
 * image files and a scaling choice. The overrides then report creation legality, hand out an
 * aggregated child element and return the scaling mode set in the constructor.
 */
using System;
using FactoriesCommon;
using System.Windows.Forms;

namespace CaltaVio
{
    [Serializable()]
    public class Artifact : FactoryArtifact
    {
        public override String Type
        {
            get { return "Artifact"; }
        }
    
		public Artifact()
		{			
			// The path is built from the Type property, so the .emf name follows whatever Type
			// returns.
			imageFileName=Application.StartupPath+"\\Factories\\CML\\Images\\"+Type+".emf";
			aggregationType = AggregationType.AllowContainAndAreContained;
			scalingType = ScalingType.None;

			// Unlike Category, which sets cells by column name, these rows are filled by column
			// position.
			System.Data.DataRow drNew = artifactProps.NewRow();
			drNew[0] = "Name";
			drNew[1] = "String";
			drNew[2] = "Ordinary";
			drNew[3] = "20";
			drNew[4] = "Artifact";
			artifactProps.Rows.Add(drNew);

			drNew = artifactProps.NewRow();
			drNew[0] = "ArtifactImage";
			drNew[1] = "Image";
			drNew[2] = "EMF";
			drNew[3] = "20";
			drNew[4] = Application.StartupPath+"\\Factories\\CML\\Images\\Artifact.emf";
			artifactProps.Rows.Add(drNew);

			drNew = artifactProps.NewRow();
			drNew[0] = "ImageName";
			drNew[1] = "Image";
			drNew[2] = "GIF";
			drNew[3] = "20";
			drNew[4] = Application.StartupPath+"\\Factories\\CML\\Images\\Artifact.gif";
			artifactProps.Rows.Add(drNew);

			drNew = artifactProps.NewRow();
			drNew[0] = "TreeImageName";
			drNew[1] = "Image";
			drNew[2] = "GIF";
			drNew[3] = "20";
			drNew[4] = Application.StartupPath+"\\Factories\\CML\\Images\\Artifact_Tree.gif";
			artifactProps.Rows.Add(drNew);

			drNew = artifactProps.NewRow();
			drNew[0] = "ScalingType";
			drNew[1] = "Enum";
			drNew[2] = "Ordinary";
			// Enum choices are one semicolon-separated string; the ScalingType field is set to
			// None separately, so the default in this row and the field must be kept in step by
			// hand.
			drNew[3] = "None;BothDimentions;Width;Height";
			drNew[4] = "None";
			artifactProps.Rows.Add(drNew);
		}

		//----------------------------------------------------------------------
		public override string IsCreationLegal()
		{
			return "";
		}		

		//----------------------------------------------------------------------
		public override FactoryArtifact GetAggregatedArtifact()
		{
			// The constructor sets this aggregation type, so unless it is changed later, every
			// call creates a new EntityField and overwrites the previous aggregatedArtifact.
			if(aggregationType == AggregationType.AllowContainAndAreContained)
			{
                aggregatedArtifact = new EntityField();
				return aggregatedArtifact;
			}			
			else
				return null;
		}

		//----------------------------------------------------------------------
		public override FactoriesCommon.ScalingType GetScalingType()
		{
			return scalingType;
		}
	}
}
