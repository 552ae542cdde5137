/*
 * Describes one artifact's role in a relation. It compares the first data cell of the artifact
 * with those of the relation's ends to tell whether the artifact is the source, the destination or
 * both. It also wraps each end in a new ArtifactInterface on every read.
 */
using FactoriesCommon;
using System.Windows.Forms;
using SpritesLibrary;
namespace CaltaVio{
	public class ContainmentInterface: IFactoryInterface{
		#region Data
		private ArtifactRelationSpriteData relationData;
		private ArtifactSpriteData artifactData;
		#endregion

		#region Attributes
		public bool IsSource{
			get{
				// Roles are decided by the first data cell, not by the artifact data objects
				// themselves.
				if(  this.artifactData.data[0] == this.relationData.sourceArtifactData.data[0] ){
					return true;
				}
				else return false;
			}
		}

		public bool IsDestination{
			get{
				if(  this.artifactData.data[0] == this.relationData.destinationArtifactData.data[0] ){
					return true;
				}
				else return false;
			}
		}

		public bool IsBiDirectional{
			get{
				// This is true only for a self-link, where both ends hold the same first cell.
				if(this.artifactData.data[0]==this.relationData.sourceArtifactData.data[0] && this.artifactData.data[0]==this.relationData.destinationArtifactData.data[0]){
					return true;
				}
				else return false;
			}
		}

		public  ArtifactInterface DestinationArtifact{
			get{
				return new ArtifactInterface(this.relationData.destinationArtifactData);
			}
		}

		public  ArtifactInterface SourceArtifact{
			get{
				return new ArtifactInterface(this.relationData.sourceArtifactData);
			}
		}
		#endregion
		public ContainmentInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData){
			this.relationData = relationData;
			this.artifactData = artifactData;
		}
	}
}
