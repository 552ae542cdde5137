/*
 * Defines the Setting artifact type, whose instances aggregate a grid of entity fields. The
 * constructor sets the image path, grid aggregation and no scaling. It then adds five property
 * rows (Name, ArtifactImage, ImageName, TreeImageName and ScalingType) in the same order as the
 * positions ArtifactInterface reads from its data array. GetAggregatedArtifact supplies the grid's
 * row artifact, an EntityField.
 */
using System;
using System.Data;
using FactoriesCommon;
using System.Windows.Forms;

namespace CaltaVio
{
    [Serializable()]
    public class Setting : FactoryArtifact
    {
        // constructor
        public Setting()
        {
            // Type resolves to the override even inside the constructor, so the path ends in
            // \Setting.emf.
            imageFileName = Application.StartupPath + @"\Factories\CML\Images\" + Type + ".emf";
            // Grid aggregation is what lets GetAggregatedArtifact return an EntityField instead of
            // null.
            aggregationType = AggregationType.Grid;
            scalingType = ScalingType.None;

            DataRow newRow;

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "Name";
            newRow["Type"] = "String";
            newRow["Class"] = "Ordinary";
            newRow["Size"] = "20";
            newRow["Default"] = "Setting";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "ArtifactImage";
            newRow["Type"] = "Image";
            newRow["Class"] = "EMF";
            newRow["Size"] = "20";
            newRow["Default"] = Application.StartupPath + @"\Factories\CML\Images\Artifact.emf";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "ImageName";
            newRow["Type"] = "Image";
            newRow["Class"] = "GIF";
            newRow["Size"] = "20";
            newRow["Default"] = Application.StartupPath + @"\Factories\CML\Images\Artifact.gif";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "TreeImageName";
            newRow["Type"] = "Image";
            newRow["Class"] = "GIF";
            newRow["Size"] = "20";
            newRow["Default"] = Application.StartupPath + @"\Factories\CML\Images\Artifact_Tree.gif";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "ScalingType";
            newRow["Type"] = "Enum";
            newRow["Class"] = "Ordinary";
            // For Enum properties Size holds the allowed values separated by semicolons. Default
            // "None" is the first of them.
            newRow["Size"] = "None;BothDimentions;Width;Height";
            newRow["Default"] = "None";
            artifactProps.Rows.Add(newRow);
        }

        public override string Type
        {
            get { return "Setting"; }
        }

        public override string IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {
            if (aggregationType == AggregationType.Grid)
            {
                // Each call makes a new EntityField and stores it in aggregatedArtifact, replacing
                // whatever the previous call stored.
                aggregatedArtifact = new EntityField();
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
