/*
 * Defines the Support relation and decides whether one may be drawn. The constructor sets ordinal
 * and direction flags, a colour and two property rows. IsCreationLegal returns null to refuse and
 * the type name to accept. It checks that the two ends differ, that the source is an Artifact and
 * the destination a Relation, and that no confirmed Support already joins the same pair. Finally
 * it defers to the rules object when one is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SpritesLibrary;
using FactoriesCommon;
using static FactoriesCommon.Reporter;
namespace CaltaVio
{
	[Serializable]
	public class Support : FactoryRelation
	{
		public override string Type{get{return "Support";}}

		public Support()
		{
			hasOrdinal=false;
			typedOrdinal=true;

			allowedDirections=AllowedDirections.SourceDest;
			artifactRelationBackColor=Color.HotPink;

			DataRow dr1 = relationProps.NewRow();
			dr1[0]="Direction";		dr1[1]="Enum";		dr1[2]="Ordinary";	
			// Column 3 holds the semicolon-separated choices and column 4 holds the initial one.
			dr1[3]="Source;Destination";		dr1[4]="Source";	dr1[5]="NONE";
			relationProps.Rows.Add(dr1);

			DataRow dr2 = relationProps.NewRow();
			dr2[0]="Ordinal";		dr2[1]="Enum";		dr2[2]="Ordinary";	
			dr2[3]="One;Many";		dr2[4]="One";		dr2[5]="SL";
			relationProps.Rows.Add(dr2);

		}

		public override string IsCreationLegal(IArtifactData relationData,IArtifactData sourceData,IArtifactData destData)
		{
			string sourceOrdinal="";
			string destOrdinal="";
			string multiplicity="";
			int ordinalCountSource=0;
			int ordinalCountDest=0;


			// Compares the two ends by reference. This refusal adds no Report message.
			if(sourceData==destData) return null;	//not allow to connect the relation to itself
				
			switch(((ArtifactSpriteData)sourceData).artifact.Type)
			{
				case "Artifact":
					sourceArtifactType="CaltaVio.Artifact";
					sourceOrdinal="Many";
					break;
				default:
					Report.Add("The source of (Support) relation can only be (Artifact)");
					return null;
			}			
			switch(((ArtifactSpriteData)destData).artifact.Type)
			{
				case "Relation":
					destArtifactType="CaltaVio.Relation";
					destOrdinal="Many";
					break;
				default:
					Report.Add("The destination of (Support) relation can only be (Relation)");
					return null;
			}


			// Scans the source's links for confirmed Support relations leaving this same source. A
			// link that reaches the same destination refuses creation without a message, and other
			// links are counted. Because typedOrdinal is set, only links whose destination has the
			// same artifact type as destData are counted.
			foreach(ArtifactRelationSprite links in ((ArtifactSpriteData)sourceData).relations)
			{
				if (links.relationData.relation.Type == this.Type)
				{
					if(links.relationData.isConfirmed)
					{

						if(((ArtifactSpriteData)sourceData)==links.relationData.sourceArtifactData)
						{
							if(((ArtifactSpriteData)destData)==links.relationData.destinationArtifactData)
							{
								return null;
							}
							if(typedOrdinal)
							{
								if(((ArtifactSpriteData)destData).artifact.Type==links.relationData.destinationArtifactData.artifact.Type)
								{
									ordinalCountSource++;
								}
							}
							else
							{
								ordinalCountSource++;
							}
						}
					}
				}
				
			}
			// Mirror scan on the destination's links, counting confirmed Support relations that
			// arrive there from sources of the same artifact type as sourceData.
			foreach(ArtifactRelationSprite links in ((ArtifactSpriteData)destData).relations)
			{
				if (links.relationData.relation.Type == this.Type)
				{
					if(links.relationData.isConfirmed)
					{

						if(((ArtifactSpriteData)destData)==links.relationData.destinationArtifactData)
						{
							if(((ArtifactSpriteData)sourceData)==links.relationData.sourceArtifactData)
							{
								return null;
							}
							if(typedOrdinal)
							{
								if(((ArtifactSpriteData)sourceData).artifact.Type==links.relationData.sourceArtifactData.artifact.Type)
								{
									ordinalCountDest++;
								}
							}
							else
							{
								ordinalCountDest++;
							}

						}
					}
				}
				
			}
			// Both type switches leave sourceOrdinal and destOrdinal as "Many", so this builds
			// "ManyToMany" and the count checks below do not refuse. For example, "One" and "Many"
			// would give "OneToMany", which refuses once ordinalCountSource reaches 1.
			multiplicity=sourceOrdinal+"To"+destOrdinal;
			switch(multiplicity) 
			{
				case "OneToOne":
					if(ordinalCountSource<1 && ordinalCountDest<1)//right
					{
						//no problem
					}
					else
					{
						Report.Add("Only one (Support) connection is allowed");
						return null;
					}
					break;
				case "OneToMany":
					if(ordinalCountSource<1)//right
					{
						//no problem
					}
					else
					{
						Report.Add("Only one (Support) connection is allowed to source");
						return null;
					}
					break;
				case "ManyToOne":
					if(ordinalCountDest<1)//right
					{
						//no problem
					}
					else
					{
						Report.Add("Only one (Support) connection is allowed to destination");
						return null;
					}
					break;
				case "ManyToMany":
					break;
				default:
					break;
			}			

			if(rules!=null)
			{
				// Wraps the relation data with no second argument so the rules object can judge
				// the candidate. A false answer refuses creation.
				SupportInterface relation=new SupportInterface((ArtifactRelationSpriteData)relationData,null);
				if(!rules.IsCreationLegal(relation))
				{
					return null;
				}
			}
			return Type;
		}

	}
}
