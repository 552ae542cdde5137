/*
 * Defines the Diagram artifact type. Its constructor sets the image path, no aggregation and no
 * scaling, then adds three property rows (Name, ImageName and TreeImageName) with their defaults
 * to artifactProps. The overrides report the type name, never supply an aggregated artifact, and
 * return the scaling type set in the constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FactoriesCommon;

namespace CaltaVio
{
    [Serializable()]
    public class Diagram : FactoryArtifact
    {
        // constructor
        public Diagram()
        {
            // Type is virtual, but it already resolves to the override here, so the path ends in
            // \Diagram.emf under the application's startup folder.
            imageFileName = Application.StartupPath + @"\Factories\CML\Images\" + Type + ".emf";
            aggregationType = AggregationType.NoAggregation;
            scalingType = ScalingType.None;

            DataRow newRow;

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "Name";
            newRow["Type"] = "String";
            newRow["Class"] = "Ordinary";
            // Size is stored as text, not as a number.
            newRow["Size"] = "20";
            newRow["Default"] = "Diagram";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "ImageName";
            newRow["Type"] = "Image";
            newRow["Class"] = "GIF";
            newRow["Size"] = "20";
            newRow["Default"] = Application.StartupPath + @"\Factories\CML\Images\Diagram.gif";
            artifactProps.Rows.Add(newRow);

            newRow = artifactProps.NewRow();
            newRow["Field Name"] = "TreeImageName";
            newRow["Type"] = "Image";
            newRow["Class"] = "GIF";
            newRow["Size"] = "20";
            newRow["Default"] = Application.StartupPath + @"\Factories\CML\Images\Diagram_Tree.gif";
            artifactProps.Rows.Add(newRow);
        }
		
		public override string Type
		{
			get{return "Diagram";}
		}

        public override string IsCreationLegal()
        {
            return "";
        }

        public override FactoryArtifact GetAggregatedArtifact()
        {
            // Consistent with the NoAggregation set in the constructor: callers get null instead
            // of a grid artifact.
            return null;
        }

        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
    }
}
