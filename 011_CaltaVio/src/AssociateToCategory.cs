/*
 * Decides whether a new AssociateToCategory link may be drawn from a Relation, RelationGroup or
 * Artifact to a Category. It returns the type name when the link is legal and null when it is not.
 * The constructor sets the base relation's flags, and IsCreationLegal reads them. That method
 * checks the types of both ends, rejects duplicates and counts the confirmed links already there.
 * It then applies the multiplicity limit and finally asks the optional rules object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
	[Serializable()]
	public class AssociateToCategory : FactoryRelation
	{
		#region Constructors

		public AssociateToCategory () : base ()
		{
			// With typedOrdinal true, the counting loops only count existing links whose far end
			// has the same artifact type as the proposed one.
			this.hasOrdinal = false;
			this.typedOrdinal = true;
			this.allowedDirections = FactoryRelation.AllowedDirections.biDirectional;
			this.artifactRelationBackColor = Color.YellowGreen;
		}

		#endregion //Constructors

		#region Properties

		public override string Type
		{
			get {return "AssociateToCategory";}
		}

		#endregion //Properties

		#region General

		/// <summary>
		/// Every rejection returns null. The sourceArtifactType and destArtifactType fields are
		/// written during the type checks, so they stay changed even when a later check rejects the
		/// link.
		/// </summary>
		public override string IsCreationLegal (IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)
		{
			string sourceMultiplicity = "";
			string destMultiplicity = "";
			string multiplicity = "";

			int numberSourcesAssociated;
			int numberDestinationsAssociated;

			//Source and destination can not be the same artifact.
			if (sourceData == destData)
			{
				return null;
			}
		    
			//Verify the type of the artifacts and determine the multiplicity allowed for each artifact
			switch ((((ArtifactSpriteData)sourceData)).artifact.Type)
			{
				case "Relation":
					this.sourceArtifactType = "CaltaVio.Relation";
					sourceMultiplicity = "One";
					break;
				case "RelationGroup":
					this.sourceArtifactType = "CaltaVio.RelationGroup";
					sourceMultiplicity = "One";
					break;
				case "Artifact":
					this.sourceArtifactType = "CaltaVio.Artifact";
					sourceMultiplicity = "One";
					break;
				default:
					return null;
			}

			switch ((((ArtifactSpriteData)destData)).artifact.Type)
			{
				case "Category":
					this.destArtifactType = "CaltaVio.Category";
					destMultiplicity = "Many";
					break;
				default:
					return null;
			}

			//Verify if the relation count is acceptable.
			numberSourcesAssociated = 0;
			numberDestinationsAssociated = 0;

			// Scans the source's links for confirmed links of this type that start at this source.
			// A link to the same destination is a duplicate and is rejected; any other such link
			// adds to numberSourcesAssociated.
			foreach (ArtifactRelationSprite artifactRelation in ((ArtifactSpriteData)sourceData).relations)
			{
				if (artifactRelation.relationData.relation.Type == this.Type)
				{
					if (artifactRelation.relationData.isConfirmed)
					{
						if (sourceData == artifactRelation.relationData.sourceArtifactData)
						{
							if (destData == artifactRelation.relationData.destinationArtifactData)
							{
								return null;
							}

							if (typedOrdinal)
							{
								if (((ArtifactSpriteData)destData).artifact.Type == artifactRelation.relationData.destinationArtifactData.artifact.Type)
								{
									numberSourcesAssociated++;
								}
							}
							else
							{
								numberSourcesAssociated++;
							}
						}
					}
				}
			}

			// Mirrors the loop above from the destination's side, counting confirmed links into
			// this Category from sources of the same type.
			foreach (ArtifactRelationSprite artifactRelation in ((ArtifactSpriteData)destData).relations)
			{
				if (artifactRelation.relationData.relation.Type == this.Type)
				{
					if (artifactRelation.relationData.isConfirmed)
					{
						if (destData == artifactRelation.relationData.destinationArtifactData)
						{
							if (sourceData == artifactRelation.relationData.sourceArtifactData)
							{
								return null;
							}

							if (typedOrdinal)
							{
								if (((ArtifactSpriteData)sourceData).artifact.Type == artifactRelation.relationData.sourceArtifactData.artifact.Type)
								{
									numberDestinationsAssociated++;
								}
							}
							else
							{
								numberDestinationsAssociated++;
							}
						}
					}
				}
			}

			// The source cases all give "One" and the only destination case gives "Many", so this
			// is always "OneToMany". For example, an Artifact that already has one confirmed link
			// to another Category has numberSourcesAssociated = 1, so the link is rejected. Each
			// source can therefore reach at most one Category.
			multiplicity = sourceMultiplicity + "To" + destMultiplicity;

			switch (multiplicity)
			{
				case "OneToOne":
					if ((numberSourcesAssociated >= 1) || (numberDestinationsAssociated >= 1))
					{
						return null;
					}
					break;
				case "OneToMany":
					if (numberSourcesAssociated >= 1)
					{
						return null;
					}
					break;
				case "ManyToOne":
					if (numberDestinationsAssociated >= 1)
					{
						return null;
					}
					break;
				case "ManyToMany":
					break;
			}

			//If it exists and is armed call the IDE rules to see if its illegal
			if (this.rules != null)
			{
				AssociateToCategoryInterface relationInterface = new AssociateToCategoryInterface ((ArtifactRelationSpriteData)relationData, null);
				if (this.rules.IsCreationLegal (relationInterface) == false)
				{
					return null;
				}
			}

			//If the code got here, then everything is ok and the relation is legal 
			return this.Type;
		}

		#endregion //General
	}
}
