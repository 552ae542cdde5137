/*
 * Wraps one BiSupport relation as seen from a given artifact. Ordinals come from the relation's
 * own data. IsSource, IsDestination and IsBiDirectional tell which end the artifact sits on by
 * comparing the first data entry by reference. The source and destination ends are returned as
 * newly built wrappers on each read.
 */
using System.Windows.Forms;

namespace CaltaVio
{
    public class BiSupportInterface : FactoriesCommon.IFactoryInterface
    {
        SpritesLibrary.ArtifactRelationSpriteData relationData;
        SpritesLibrary.ArtifactSpriteData artifactData;

        public BiSupportInterface(SpritesLibrary.ArtifactRelationSpriteData relationData, SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        public string SourceOrdinal
        {
            // Each ordinal is stored as a string array and its first element is returned; an empty
            // array throws IndexOutOfRangeException.
            get { return ((string[])relationData.data[0])[0]; }
        }

        public string DestinationOrdinal
        {
            get { return ((string[])relationData.data[1])[0]; }
        }

        public bool IsConservative
        {
            // Reads the artifact's own data, not the relation's. Only the exact lowercase text
            // "true" gives true, so "True" or a null entry gives false.
            get { if ((string)artifactData.data[2] == "true") return true; else return false; }
        }

        public bool IsBiDirectional
        {
            get
            {
                // True only when this artifact is both source and destination. With object operands,
                // == compares references, so equal values alone do not count.
                if (artifactData.data[0] == relationData.sourceArtifactData.data[0] &&
                    artifactData.data[0] == relationData.destinationArtifactData.data[0])
                {
                    return true;
                }
                else
                    return false;
            }
        }

        public bool IsSource
        {
            get
            {
                // Uses the same reference test as IsBiDirectional; an artifact that sits at both
                // ends makes IsSource and IsDestination both true.
                if (artifactData.data[0] == relationData.sourceArtifactData.data[0])
                {
                    return true;
                }
                else
                    return false;
            }
        }

        public bool IsDestination
        {
            get
            {
                if (artifactData.data[0] == relationData.destinationArtifactData.data[0])
                {
                    return true;
                }
                else
                    return false;
            }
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
                return new ArtifactInterface(relationData.sourceArtifactData);
            }
        }
    }
}
