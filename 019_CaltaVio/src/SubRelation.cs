/*
 * Defines the "SubRelation" relation: backward direction, a colour, no ordinal, and an
 * IsCreationLegal that allows a link only from a Requirement to a SubRequirement. Its destination
 * side is "One", so a SubRequirement may have only one confirmed SubRelation from any Requirement.
 * A duplicate pair, a self-link, wrong types or a refusal from rules return null; otherwise the
 * Type string "SubRelation" is returned.
 */
namespace CaltaVio
{
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices; 
using System.Drawing;
using SpritesLibrary;
using FactoriesCommon;
using ProgressForms;

/// <summary>
/// Summary description for SubRelation.
/// </summary>
[Serializable]
public class SubRelation : FactoryRelation
	{
		public override string Type { get { return "SubRelation"; } }
		public SubRelation()
		{
			hasOrdinal = false;
			typedOrdinal = false;
			allowedDirections = AllowedDirections.backward;
			// Alpha, red, green, blue: opaque red (255, 255, 0, 0).
			Color temp = Color.FromArgb(Convert.ToInt32("255"), Convert.ToInt32("255"), Convert.ToInt32("0"), Convert.ToInt32("0"));
			artifactRelationBackColor = temp;
		}

		public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)
		{	
			string sourceName = "";
			string destName = "";
			string condition = "";
			int sourceCardinal = 0;
			int destCardinal = 0;
			
			// Same-object check; an artifact can never be linked to itself.
			if(sourceData == destData) {
				return null;
			}			

			switch(((ArtifactSpriteData)sourceData).artifact.Type)
			{
				case "Requirement":
					// Inherited fields set as a side effect, left set even if the link is refused
					// further down.
					sourceArtifactType = "CaltaVio.Requirement";
					sourceName = "Many";
					break;
				default:
					
					return null;
			}

			switch(((ArtifactSpriteData)destData).artifact.Type)
			{
				case "SubRequirement":
					destArtifactType = "CaltaVio.SubRequirement";
					// "One" here with "Many" above makes the condition "ManyToOne", the only case
					// below that can refuse on counts.
					destName = "One";
					break;
				default:	
					return null;
			}
			
			// Counts the source's other confirmed SubRelations; these only matter for "OneToOne"
			// or "OneToMany", so here they never refuse.
			foreach(ArtifactRelationSprite als in ((ArtifactSpriteData)sourceData).relations)
			{
				if(als.relationData.relation.Type==Type && als.relationData.isConfirmed)
				{
					if(sourceData==((ArtifactSpriteData)als.relationData.sourceArtifactData))
					{
						if(destData==((ArtifactSpriteData)als.relationData.destinationArtifactData))
						{
							return null;
						}
						else
						{
							if(typedOrdinal)
							{
								if(((ArtifactSpriteData)destData).artifact.Type==((ArtifactSpriteData)als.relationData.destinationArtifactData).artifact.Type)
								{
									sourceCardinal = sourceCardinal+1;
								}
							}
							else
							{
								sourceCardinal = sourceCardinal+1;
							}
						}
					}
				}
			}

			// Counts confirmed SubRelations into this SubRequirement from other Requirements,
			// which the "ManyToOne" case below uses.
			foreach(ArtifactRelationSprite als in ((ArtifactSpriteData)destData).relations)
			{
				if(als.relationData.relation.Type==Type && als.relationData.isConfirmed)
				{
					if(destData==((ArtifactSpriteData)als.relationData.destinationArtifactData))
					{
						if(sourceData==((ArtifactSpriteData)als.relationData.sourceArtifactData))
						{
							return null;
						}
						else
						{
							if(typedOrdinal)
							{
								if(((ArtifactSpriteData)sourceData).artifact.Type==((ArtifactSpriteData)als.relationData.sourceArtifactData).artifact.Type)
								{
									destCardinal = destCardinal+1;
								}
							}
							else
							{
								destCardinal = destCardinal+1;
							}
						}
					}
				}
			}

			condition+=sourceName+"To"+destName;
			
			switch(condition)
			{
				case("ManyToMany"):break;
				case("OneToOne"):
					if(sourceCardinal>=1 || destCardinal>=1) {
						return null;
					}
					break;
				case("OneToMany"):
					if(sourceCardinal>=1) {
						return null;
					}
					break;
				// Example: S already has a confirmed link from R1; adding R2 to S finds
				// destCardinal 1 and returns null, while adding R1 to S again is refused earlier
				// as a duplicate.
				case("ManyToOne"):
					if(destCardinal>=1) {
						return null;
					}
					break;
			}
			
			if(rules != null) {			
				// Rules see a SubRelationInterface with no artifact and can still refuse a link
				// the checks above allowed.
				SubRelationInterface relationInterface = new SubRelationInterface(((ArtifactRelationSpriteData)relationData), null);
				if(rules.IsCreationLegal(relationInterface) == false) {
					return null;
				}
			}
						
			return Type;
		}
	}
}
