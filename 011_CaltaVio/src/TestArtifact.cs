/*
 * Defines a test artifact with no aggregation and no scaling, whose constructor adds three
 * property rows to the inherited artifactProps table. It accepts every creation. It returns an
 * EntityField as aggregated artifact only when aggregationType is Database, which the constructor
 * does not set.
 */
using System;
using System.Data;
using System.Drawing;
using FactoriesCommon;

namespace CaltaVio
{
    [Serializable]
    public class TestArtifact : FactoryArtifact
    {
        public override string Type
        {
            get { return "TestArtifact"; }
        }

        public TestArtifact()
        {
            // The path is relative and ends in TestArtifact.emf, taken from the Type property.
            imageFileName = "Factories\\CML\\Images\\" + Type + ".emf";
            aggregationType = AggregationType.NoAggregation;
            scalingType = ScalingType.None;

            DataRow dr = artifactProps.NewRow();
            dr[0] = "Name";
            dr[1] = "String";
            dr[2] = "Ordinary";
            dr[3] = "20";
            dr[4] = "TestArtifact";
            dr[5] = "";
            dr[6] = true;
            artifactProps.Rows.Add(dr);

            dr = artifactProps.NewRow();
            dr[0] = "Caption";
            dr[1] = "String";
            dr[2] = "Ordinary";
            dr[3] = "20";
            dr[4] = "simsi";
            dr[5] = "";
            dr[6] = true;
            artifactProps.Rows.Add(dr);

            dr = artifactProps.NewRow();
            dr[0] = "Size";
            dr[1] = "String";
            dr[2] = "Ordinary";
            dr[3] = "20";
            dr[4] = "cause";
            dr[5] = "";
            // Unlike the other two rows, the Size row stores false in the seventh column.
            dr[6] = false;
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
				// Unlike RelationGroup, the new EntityField is returned without being stored in
				// aggregatedArtifact, so each call yields a fresh one.
				return new EntityField();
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
