/*
 * Wraps one relation's sprite data and hands out its two ends as interface objects: the
 * destination end as a relation group and the source end as a relation.
 */
using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
    public class AssociateToRelationGroupInterface : IFactoryInterface
    {
        private ArtifactSpriteData artifactData;
        private ArtifactRelationSpriteData relationData;

        public AssociateToRelationGroupInterface
            (ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        public RelationGroupInterface DestinationArtifact
        {
            // Each read builds a new wrapper, so repeated reads give distinct objects over the
            // same destination data.
            get
            { RelationGroupInterface toReturn = new RelationGroupInterface(relationData.destinationArtifactData); return toReturn; }
        }

        public RelationInterface SourceArtifact
        {
            get
            { RelationInterface toReturn = new RelationInterface(relationData.sourceArtifactData); return toReturn; }
        }
    }
}
