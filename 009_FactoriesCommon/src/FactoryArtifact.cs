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
		public DataTable artifactProps = new FactorySetting().settingDetails;

		public virtual string Type
		{
			get
			{
				// For example "CaltaVio.Page" becomes "Page".
				return type.Replace("CaltaVio.","");
			}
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
