/*
 * Decides whether an association may link a Category to a Diagram. It returns "AssociateToDiagram"
 * when the link is legal and null when it is not. It checks the kinds of both ends, then counts
 * confirmed links of the same kind already on each end, applies the one-to-many limit, and finally
 * defers to the optional rules. As a side effect it stores the source and destination type names
 * on the instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FactoriesCommon;
using SpritesLibrary;
namespace CaltaVio{
	[Serializable]
	public class AssociateToDiagram: FactoriesCommon.FactoryRelation{
		public override string Type{
			get{
				return "AssociateToDiagram";
			}
		}
		public AssociateToDiagram() : base(){
			this.hasOrdinal = false;
			this.typedOrdinal = true; 
			this.allowedDirections = (FactoryRelation.AllowedDirections) 0;
			this.artifactRelationBackColor = Color.YellowGreen;
		}
		public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData){
			string sourceOrdinal = "";
			string destOrdinal="";
			string ordinal="";

			// A link from an artifact to itself is refused outright.
			if(sourceData==destData){
				return null;
			}

			switch (((ArtifactSpriteData)sourceData).artifact.Type){
				case "Category":
					this.sourceArtifactType = "CaltaVio.Category";
					sourceOrdinal="One";
					break;
				default:
					return null;
			}
			switch (((ArtifactSpriteData)destData).artifact.Type){
				case "Diagram":
					this.destArtifactType = "CaltaVio.Diagram";
					destOrdinal="Many";
					break;
				default:
					return null;
			}
			int srcRels = 0;
			int destRels = 0;
			// Scans the source's relations. A confirmed link of this kind to the same destination
			// is a duplicate and is refused. Because typedOrdinal is set, only links whose
			// destination has the same kind as destData add to srcRels.
			foreach(ArtifactRelationSprite relation in ((ArtifactSpriteData)sourceData).relations){
				if(relation.relationData.relation.Type == this.Type){
					if(relation.relationData.isConfirmed){
						if(((ArtifactSpriteData)sourceData)==relation.relationData.sourceArtifactData){
							if(((ArtifactSpriteData)destData)==relation.relationData.destinationArtifactData){
								return null;
							}
							else	if( typedOrdinal ){
								if(((ArtifactSpriteData)destData).artifact.Type==relation.relationData.destinationArtifactData.artifact.Type){
									srcRels += 1;
								}
							}
							else{
								srcRels += 1;
							}
						}
					}
				}
			}
			// The same scan from the destination side fills destRels.
			foreach(ArtifactRelationSprite relation in ((ArtifactSpriteData)destData).relations){
				if(relation.relationData.relation.Type == this.Type){
					if(relation.relationData.isConfirmed){
						if(((ArtifactSpriteData)destData)==relation.relationData.destinationArtifactData){
							if(((ArtifactSpriteData)sourceData)==relation.relationData.sourceArtifactData){
								return null;
							}
							else	if( typedOrdinal ){
								if(((ArtifactSpriteData)sourceData).artifact.Type==relation.relationData.sourceArtifactData.artifact.Type){
									destRels += 1;
								}
							}
							else{
								destRels += 1;
							}
						}
					}
				}
			}
			// The ordinal here is always "OneToMany", so only srcRels matters: with srcRels 1, the
			// Category already has a confirmed link to a Diagram and the result is null.
			ordinal = sourceOrdinal + "To" + destOrdinal;
			switch (ordinal) {
				case "OneToOne":
					if ((srcRels < 1) && (destRels < 1)) {
					} else {
						return null;
					}
					break;
				case "OneToMany":
					if (srcRels < 1) {
						//This is ok
					} else {
						return null;
					}
					break;
				case "ManyToOne":
					if (destRels < 1) {
						//This is ok
					} else {
						return null;
					}
					break;
				case "ManyToMany":
					//This is ok
					break;
			}
			if(this.rules!=null){
				// When rules are set, they get the last word through a wrapper over the relation
				// data.
				AssociateToCategoryInterface factoryInterface = new AssociateToCategoryInterface((ArtifactRelationSpriteData)relationData, null);
				if(!this.rules.IsCreationLegal(factoryInterface)) return null;
			}
			return Type;
		}
	}
}
