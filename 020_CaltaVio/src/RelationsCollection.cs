/*
 * Supplies the typed lists and wrapper classes for the two relation kinds, Flow and SubRelation.
 * The lists keep wrappers in a CollectionBase list, return them by index with a cast and search
 * them with a linear Equals scan. Each wrapper holds a relation's sprite data and, optionally, one
 * artifact's data: IsSource and IsDestination compare that artifact's first data entry with the
 * relation's two ends. DestinationArtifact wraps the far end according to its Type string.
 * DalrorenFileInterface builds these wrappers from relation data alone, and the Flow and
 * SubRelation rule classes build them with a null artifact.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary;
using System.Data;

namespace CaltaVio
{
    public class FlowCollection : CollectionBase
    {
        public FlowCollection()
        {
        }

        public void Add(FlowInterface Relation)
        {
            List.Add(Relation);
        }
        public void Remove(int index)
        {
        }

        public FlowInterface this[int index]
        { get { return (FlowInterface)List[index]; } }

        /// <summary>
        /// The wrappers shown do not override Equals, so this matches only the same wrapper object;
        /// two wrappers over the same relation data count as different.
        /// </summary>
        public bool Contains(FlowInterface Relation)
        {
            for (int cnt = 0; cnt < this.Count; cnt++)
                if (this[cnt].Equals(Relation))
                    return true;

            return false;
        }
    }

    /// <summary>
    /// Same list as FlowCollection, for SubRelationInterface items.
    /// </summary>
    public class SubRelationCollection : CollectionBase
    {
        public SubRelationCollection()
        {
        }

        public void Add(SubRelationInterface Relation)
        {
            List.Add(Relation);
        }
        public void Remove(int index)
        {
        }

        public SubRelationInterface this[int index]
        { get { return (SubRelationInterface)List[index]; } }

        public bool Contains(SubRelationInterface Relation)
        {
            for (int cnt = 0; cnt < this.Count; cnt++)
                if (this[cnt].Equals(Relation))
                    return true;

            return false;
        }
    }

    public class FlowInterface : FactoriesCommon.IFactoryInterface
    {
        /// <summary>
        /// relationData is always set; artifactData is set only by the two-argument constructor and
        /// otherwise stays null.
        /// </summary>
        ArtifactRelationSpriteData relationData;
        ArtifactSpriteData artifactData;

        public FlowInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        /// <summary>
        /// Leaves artifactData null, so IsSource and IsDestination need a wrapper made with the
        /// other constructor.
        /// </summary>
        public FlowInterface(ArtifactRelationSpriteData relationData)
        {
            this.relationData = relationData;
        }

        public string RelationType
        {
            get { return "Flow"; }
        }

        public bool IsSource
        {
            get
            {
                // An artifact counts as the source when its first data entry equals the source
                // artifact's first entry, compared with ==.
                if (artifactData.data[0] == relationData.sourceArtifactData.data[0])
                    return true;
                else
                    return false;
            }
        }

        public bool IsDestination
        {
            get
            {
                if (artifactData.data[0] == relationData.destinationArtifactData.data[0])
                    return true;
                else
                    return false;
            }
        }


        public FactoriesCommon.IFactoryArtifactInterface DestinationArtifact
        {
            get
            {
                // Builds a new wrapper on each call; any destination Type other than Usecase or
                // Actor leaves the result null.
                FactoriesCommon.IFactoryArtifactInterface destinationArtifact = null;

                switch (relationData.destinationArtifactData.artifact.Type)
                {
                    case "Usecase":
                        destinationArtifact = new UsecaseInterface(relationData.destinationArtifactData);
                        break;

                    case "Actor":
                        destinationArtifact = new ActorInterface(relationData.destinationArtifactData);
                        break;
                }
                return destinationArtifact;
            }
        }

        public System.Data.DataTable FlowProps
        { get { return relationData.relation.relationProps; } }
    }

    public class SubRelationInterface : FactoriesCommon.IFactoryInterface
    {
        ArtifactRelationSpriteData relationData;
        ArtifactSpriteData artifactData;

        public SubRelationInterface(ArtifactRelationSpriteData relationData, ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }

        public SubRelationInterface(ArtifactRelationSpriteData relationData)
        {
            this.relationData = relationData;
        }

        public string RelationType
        {
            get { return "SubRelation"; }
        }

        public bool IsSource
        {
            get
            {
                // Same test as FlowInterface.IsSource, so it also needs artifactData set.
                if (artifactData.data[0] == relationData.sourceArtifactData.data[0])
                    return true;
                else
                    return false;
            }
        }

        public bool IsDestination
        {
            get
            {
                if (artifactData.data[0] == relationData.destinationArtifactData.data[0])
                    return true;
                else
                    return false;
            }
        }


        public FactoriesCommon.IFactoryArtifactInterface DestinationArtifact
        {
            get
            {
                // Maps only SubRequirement and Requirement destinations; any other Type returns
                // null, and each call builds a new wrapper.
                FactoriesCommon.IFactoryArtifactInterface destinationArtifact = null;

                switch (relationData.destinationArtifactData.artifact.Type)
                {
                    case "SubRequirement":
                        destinationArtifact = new SubRequirementInterface(relationData.destinationArtifactData);
                        break;

                    case "Requirement":
                        destinationArtifact = new RequirementInterface(relationData.destinationArtifactData);
                        break;
                }
                return destinationArtifact;
            }
        }

        public System.Data.DataTable SubRelationProps
        { get { return relationData.relation.relationProps; } }
    }
}
