/*
 * Wraps one relation's data and one artifact's data for the factory interface. The properties read
 * string values from the relation's data slots, and they tell which end of the relation the
 * artifact is by comparing slot 0 of the artifact's data with slot 0 of each end.
 */
using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
	public class SupportInterface : IFactoryInterface
	{
		#region Artifact Data Members
		private ArtifactRelationSpriteData relationData;
		private ArtifactSpriteData artifactData;
		#endregion //Artifact Data Members

		#region Constructor and Destructor
		public SupportInterface (ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
		{
			this.relationData = relationData;
			this.artifactData = artifactData;
		}
		#endregion //Constructor and Destructor

		#region Properties
		public string Direction
		{
			get
			{
				// Slot 0 of the relation data must hold a string array. Only its first element is
				// returned, and any other stored type makes the cast throw.
				return ((string[])this.relationData.data[0])[0];
			}
		}
		public string Ordinal
		{
			get
			{
				return ((string[])this.relationData.data[1])[0];
			}
		}
		public bool IsBiDirectional
		{
			get
			{
				// The result is true only when this artifact's slot 0 equals slot 0 of both the
				// relation's source and its destination.
				if ((this.artifactData.data[0] == this.relationData.sourceArtifactData.data[0]) &&
					(this.artifactData.data[0] == this.relationData.destinationArtifactData.data[0]))
					{
						return true;
					}
				return false;
			}
		}
		public bool IsSource
		{
			get
			{
				// IsSource and IsDestination are tested independently, so both can be true at
				// once, which is exactly the case IsBiDirectional reports.
				if (this.artifactData.data[0] == this.relationData.sourceArtifactData.data[0])
				{
					return true;
				}
				return false;
			}
		}
		public bool IsDestination
		{
			get
			{
				if (this.artifactData.data[0] == this.relationData.destinationArtifactData.data[0])
				{
					return true;
				}
				return false;
			}
		}
		public RelationInterface DestinationArtifact
		{
			get
			{
				// Each read builds a new wrapper, so two reads of this property give distinct
				// objects.
				return new RelationInterface (this.relationData.destinationArtifactData);
			}
		}
		public ArtifactInterface SourceArtifact
		{
			get
			{
				return new ArtifactInterface (this.relationData.sourceArtifactData);
			}
		}
		#endregion //Properties
	}
}
