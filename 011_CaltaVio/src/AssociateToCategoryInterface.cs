/*
 * Wraps one AssociateToCategory relation of an artifact and exposes the relation's two ends as
 * freshly built interface objects.
 */
using System.Windows.Forms;

namespace CaltaVio
{
    public class AssociateToCategoryInterface : FactoriesCommon.IFactoryInterface
    {
        SpritesLibrary.ArtifactRelationSpriteData relationData;
        SpritesLibrary.ArtifactSpriteData artifactData;

        public AssociateToCategoryInterface(SpritesLibrary.ArtifactRelationSpriteData relationData, SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        public RelationInterface DestinationArtifact
        {
            get
            {
                // Each read builds a new wrapper, so two reads return different objects.
                return new RelationInterface(relationData.destinationArtifactData);
            }
        }

        public ArtifactInterface SourceArtifact
        {
            get
            {
                // The source wrapper comes from the one-argument constructor, which rebuilds its
                // relation collections from the source artifact on every read.
                return new ArtifactInterface(relationData.sourceArtifactData);
            }
        }
    }
}
