/*
 * Keeps a relation's sprite data and an artifact's sprite data, both stored exactly as passed to
 * the constructor.
 */
using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
    public class AssociationInterface 
    {
        private ArtifactSpriteData artifactData;
        private ArtifactRelationSpriteData relationData;

        public AssociationInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

    }
}
