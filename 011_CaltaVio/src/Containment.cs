using System;
using FactoriesCommon;
using System.Drawing;
using SpritesLibrary;

namespace CaltaVio
{
	/// <summary>
	/// Containment links one Artifact to one other Artifact, one to one.
	/// </summary>
	[Serializable]
	public class Containment : FactoryRelation
	{
		public override string Type
		{
			get{return "Containment";}
		}

		public Containment()
		{
			this.hasOrdinal = false;
			this.typedOrdinal = true;
			this.allowedDirections = AllowedDirections.Destination;
			this.artifactRelationBackColor = Color.Yellow;
		}

		// return null if creation is illegal, the relation type otherwise
		public override string IsCreationLegal(IArtifactData relationData,IArtifactData sourceData,IArtifactData destData)
		{
			string sourceMultiplicity = "";
			string destMultiplicity = "";
			string multiplicity = "";
			int sourceMultiplicityCount = 0;
			int destMultiplicityCount = 0;

			// can not relate artifact to itself
			if(sourceData == destData)
			{
				return null;
			}
			// check the type of source and set multiplicity accourdingly
			switch(((ArtifactSpriteData)sourceData).artifact.Type)
			{
				case "Artifact":
					sourceArtifactType = "CaltaVio.Artifact";
					sourceMultiplicity = "One";
					break;
				default:
					return null;
			}
			// check the type of destination and set multiplicity accourdingly
			switch(((ArtifactSpriteData)destData).artifact.Type)
			{
				case "Artifact":
					destArtifactType = "CaltaVio.Artifact";
					destMultiplicity = "One";
					break;
				default:
					return null;
			}

			// count how many relations from the source artifact, we have of the same type
			foreach(ArtifactRelationSprite artifactRelation in ((ArtifactSpriteData)sourceData).relations)
			{
				// in case of confirmed relation
				if(artifactRelation.relationData.relation.Type == Type)
				{
					if(artifactRelation.relationData.isConfirmed)
					{
						if(sourceData==artifactRelation.relationData.sourceArtifactData)
						{
							// The same source and destination already linked by this type is a
							// duplicate and is refused.
							if(destData==artifactRelation.relationData.destinationArtifactData)
							{
								return null;
							}
							if(typedOrdinal)
							{
								// in case of typed ordianl only commit if both end up of the same type
								if(((ArtifactSpriteData)destData).artifact.Type == artifactRelation.relationData.destinationArtifactData.artifact.Type)
								{
									sourceMultiplicityCount++;
								}
							}
							else
							{
								sourceMultiplicityCount++;
							}
						}
					}
				}
			}
			// count how many relations to the destination artifact, we have of the same type
			foreach(ArtifactRelationSprite artifactRelation in ((ArtifactSpriteData)destData).relations)
			{
				// in case of confirmed relation
				if(artifactRelation.relationData.relation.Type == Type)
				{
					if(artifactRelation.relationData.isConfirmed)
					{
						if(destData==artifactRelation.relationData.destinationArtifactData)
						{
							if(sourceData==artifactRelation.relationData.sourceArtifactData)
							{
								return null;
							}
							if(typedOrdinal)
							{
								// in case of typed ordianl only commit if both end up of the same type
								if(((ArtifactSpriteData)sourceData).artifact.Type == artifactRelation.relationData.sourceArtifactData.artifact.Type)
								{
									destMultiplicityCount++;
								}
							}
							else
							{
								destMultiplicityCount++;
							}
						}
					}
				}
			}

			// With both ends set to "One" this is always "OneToOne", so one confirmed link at
			// either end blocks a new one.
			multiplicity = sourceMultiplicity + "To" + destMultiplicity;
			switch(multiplicity)
			{
				case "OneToOne":
					if(sourceMultiplicityCount >=1 || destMultiplicityCount >=1)
						return null;
					break;
				case "OneToMany":
					if(sourceMultiplicityCount >=1)
						return null;
					break;
				case "ManyToOne":
					if(destMultiplicityCount >=1)
						return null;
					break;
				case "ManyToMany":
					break;
			}


			// The custom rules see the relation without a parent artifact, since null is passed
			// for it.
			if(rules!=null)
			{
				// check the custom defined rules
				ContainmentInterface data = new ContainmentInterface((ArtifactRelationSpriteData)relationData,null);
				if(rules.IsCreationLegal(data) == false)
					return null;
			}
			// else return Type
			return Type;
		}



	}
}
