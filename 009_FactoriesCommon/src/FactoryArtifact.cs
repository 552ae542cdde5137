using System;
using System.Data;

namespace FactoriesCommon
{
	/// <summary>
	/// Base of every artifact a factory defines; FactoryLoader copies its fields into a plain
	/// FactoryArtifact for the designer. This class is serializable.
	/// </summary>
	[Serializable]
	public class FactoryArtifact
	{
		public string type;
		public string name;
		public string imageFileName;
		public string ImageName;
		public string TreeImageName;
		public bool isRelation = false;
		public FactoryRule rules;
		public AggregationType aggregationType = AggregationType.None;
		public AggregationLayout aggregationLayout = new AggregationLayout();
		public ScalingType scalingType = ScalingType.None;
		public FactoryArtifact aggregatedArtifact;

		//the properties of the artifact, in the same columns as a FactorySetting's details.
		public DataTable artifactProps = new DataTable();

		public virtual string Type
		{
			get
			{
				// For example "CaltaVio.Page" becomes "Page".
				return type.Replace("CaltaVio.","");
			}
		}

		public FactoryArtifact()
		{
			bool b = true;
			DataColumn dc1 = new DataColumn("Field Name");
			DataColumn dc2 = new DataColumn("Type");
			DataColumn dc3 = new DataColumn("Class");
			DataColumn dc4 = new DataColumn("Size");
			DataColumn dc5 = new DataColumn("Default");
			DataColumn dc6 = new DataColumn("Description");
			DataColumn dc7 = new DataColumn("IsMain");

			dc2.AllowDBNull = false;
			dc2.DefaultValue = "String";

			dc3.AllowDBNull = false;
			dc3.DefaultValue = "Ordinary";

			dc4.AllowDBNull = false;
			dc4.DefaultValue = 0;

			dc7.DataType = b.GetType();
			dc7.AllowDBNull = false;
			dc7.DefaultValue = false;

			artifactProps.Columns.Add(dc1);
			artifactProps.Columns.Add(dc2);
			artifactProps.Columns.Add(dc3);
			artifactProps.Columns.Add(dc4);
			artifactProps.Columns.Add(dc5);
			artifactProps.Columns.Add(dc6);
			artifactProps.Columns.Add(dc7);

			DataColumn[] primKey = {dc1};
			artifactProps.PrimaryKey = primKey;
		}

		//default behaviour: creation is always allowed ("" means no error).
		public virtual string IsCreationLegal()
		{
			return "";
		}

		public virtual FactoryArtifact GetAggregatedArtifact()
		{
			return aggregatedArtifact;
		}

		public virtual ScalingType GetScalingType()
		{
			return scalingType;
		}
	}

	//the data of a drawn artifact or relation, handed to the factory's checks.
	public interface IArtifactData
	{
	}
}
