using System;
using FactoriesCommon;
using SpritesLibrary;
using System.Drawing;


namespace CaltaVio
{
	/// <summary>
	/// Links a Relation artifact to a RelationGroup; one Relation can belong to many groups.
	/// </summary>
	[Serializable]
	public class AssociateToRelationGroup : FactoryRelation
	{
		public override string Type
		{
			get{return "AssociateToRelationGroup";}
		}
		public AssociateToRelationGroup()
		{
			this.hasOrdinal = false;
			this.typedOrdinal = true;
			this.allowedDirections = AllowedDirections.None;
			this.artifactRelationBackColor = Color.BlueViolet;
		}
		// return null if creation is illegal, the relation type otherwise
		public override string IsCreationLegal(IArtifactData relationData,IArtifactData sourceData,IArtifactData destData)
		{
			string sourceMultiplicity = "";
			string destMultiplicity = "";
			string multiplicity = "";
			int sourceMultiplicityCount = 0;
			int destMultiplicityCount = 0;

			// can not relate relation to itself
			if(sourceData == destData)
			{
				return null;
			}
			// check the type of source and set multiplicity accourdingly
			switch(((ArtifactSpriteData)sourceData).artifact.Type)
			{
				// Only a Relation can be the source, and only a RelationGroup the destination.
				case "Relation":
					sourceArtifactType = "CaltaVio.Relation";
					sourceMultiplicity = "One";
					break;
				default:
					return null;
			}
			// check the type of destination and set multiplicity accourdingly
			switch(((ArtifactSpriteData)destData).artifact.Type)
			{
				case "RelationGroup":
					destArtifactType = "CaltaVio.RelationGroup";
					// The destination end is "Many", which makes the combined multiplicity
					// "OneToMany".
					destMultiplicity = "Many";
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
						// Only links that start at this source are counted; incoming links are
						// skipped.
						if(sourceData==artifactRelation.relationData.sourceArtifactData)
						{
							// An existing confirmed link to the same group makes this one a
							// duplicate.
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
						// The destination count is gathered but has no effect under "OneToMany".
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

			multiplicity = sourceMultiplicity + "To" + destMultiplicity;
			switch(multiplicity)
			{
				case "OneToOne":
					if(sourceMultiplicityCount >=1 || destMultiplicityCount >=1)
					{
						return null;
					}
					break;
				// A Relation that already belongs to a group by a confirmed link cannot join a
				// second one.
				case "OneToMany":
					if(sourceMultiplicityCount >=1)
					{
						return null;
					}
					break;
				case "ManyToOne":
					if(destMultiplicityCount >=1)
					{
						return null;
					}
					break;
				case "ManyToMany":
					break;
			}


			if(rules!=null)
			{
				// check the custom defined rules
				AssociateToRelationGroupInterface data = new AssociateToRelationGroupInterface((ArtifactRelationSpriteData)relationData,null);
				// A false from the custom rules refuses the link even when every check above
				// passed.
				if(rules.IsCreationLegal(data) == false)
				{
					return null;
				}
			}
			// else return Type
			return Type;
		}


	}
}
