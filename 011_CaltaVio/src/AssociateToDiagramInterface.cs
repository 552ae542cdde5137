using System.Windows.Forms;

namespace CaltaVio
{
    public class AssociateToDiagramInterface : FactoriesCommon.IFactoryInterface
    {
        SpritesLibrary.ArtifactRelationSpriteData relationData;
        SpritesLibrary.ArtifactSpriteData artifactData;

        /// <summary>
        /// This leaves both fields null, so DestinationArtifact and SourceArtifact throw
        /// NullReferenceException when read.
        /// </summary>
        public AssociateToDiagramInterface()
        {
        }

        public AssociateToDiagramInterface(SpritesLibrary.ArtifactRelationSpriteData relationData, SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        /// <summary>
        /// Each read builds a new wrapper around the destination data.
        /// </summary>
        public RelationInterface DestinationArtifact
        {
            get
            {
                RelationInterface relationInterface = new RelationInterface(relationData.destinationArtifactData);
                return relationInterface;
            }
        }
        
        public ArtifactInterface SourceArtifact
        {
            get
            {
                ArtifactInterface artifactInterface = new ArtifactInterface(relationData.sourceArtifactData);
                return artifactInterface;
            }
        }
    }
}
