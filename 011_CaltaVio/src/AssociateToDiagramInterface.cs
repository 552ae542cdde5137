/*
 * Wraps one AssociateToDiagram relation so that a diagram can reach the artifacts at both of its
 * ends.
 */
using System.Windows.Forms;

namespace CaltaVio
{
    public class AssociateToDiagramInterface : FactoriesCommon.IFactoryInterface
    {
        SpritesLibrary.ArtifactRelationSpriteData relationData;
        SpritesLibrary.ArtifactSpriteData artifactData;

        /// <summary>
        /// Leaves relationData null, so reading DestinationArtifact or SourceArtifact on an
        /// instance built this way throws NullReferenceException.
        /// </summary>
        public AssociateToDiagramInterface()
        {
        }

        public AssociateToDiagramInterface(SpritesLibrary.ArtifactRelationSpriteData relationData, SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        public RelationInterface DestinationArtifact
        {
            get
            {
                return new RelationInterface(relationData.destinationArtifactData);
            }
        }
        
        public ArtifactInterface SourceArtifact
        {
            get
            {
                // A new ArtifactInterface is created on each read, using its one-argument
                // constructor.
                return new ArtifactInterface(relationData.sourceArtifactData);
            }
        }
    }
}
