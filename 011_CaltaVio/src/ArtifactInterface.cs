/*
 * Wraps one artifact's sprite data as a read-only view for factory code. Scalar properties are
 * read by position from the artifact's data array. The artifact's relations are sorted once, at
 * construction, into typed wrapper collections: each constructor walks the relation list several
 * times and adds a typed interface wherever a relation's Type string matches, and it separately
 * wraps every relation, whatever its type, in Relations. Only the two-argument constructor also
 * builds EntityFields from the rows of the aggregated grid's table. The collections are built
 * eagerly and the same instances are returned on every read, so later changes to the sprite's
 * relation list do not show up in them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CaltaVio
{
    public class ArtifactInterface
    {
        // properties
        SpritesLibrary.ArtifactSpriteData artifactData;
        /// <summary>
        /// Grid data whose table rows become EntityFields. Only the two-argument constructor sets
        /// it; after the one-argument constructor it stays null, and reading ArtifactUserProps then
        /// throws NullReferenceException.
        /// </summary>
        SpritesLibrary.GridSpriteData aggArtifactData;

        /// <summary>
        /// Stays null when the one-argument constructor was used, so EntityFields then returns
        /// null.
        /// </summary>
        EntityFieldCollection entityFields;
        ContainmentCollection containments;
        SupportCollection supports;
        BiSupportCollection biSupports;
        AssociateToCategoryCollection associateToCategorys;
        /// <summary>
        /// Holds a wrapper for every relation, including those already placed in a typed collection
        /// and those whose type matches none of them.
        /// </summary>
        FactoryRelationCollection relations;

        public ArtifactInterface(SpritesLibrary.ArtifactSpriteData artifactData, SpritesLibrary.GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;

            entityFields = new EntityFieldCollection();
            // Adds one EntityFieldInterface per table row, in row order, and each one also
            // receives the grid's artifact; an empty table gives an empty collection.
            foreach (DataRow dataRow in this.aggArtifactData.dataTable.Rows)
            {
                EntityFieldInterface entityField = new EntityFieldInterface(dataRow, this.aggArtifactData.artifact);
                entityFields.Add(entityField);
            }

            containments = new ContainmentCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                // Type matching is exact and case-sensitive, so "containment" would land only in
                // Relations. Example: relations typed Containment, Support and Other give one
                // containment, one support, no bi-supports, no category links and three entries in
                // Relations.
                if (artifactRelationSprite.Type == "Containment")
                {
                    ContainmentInterface containment = new ContainmentInterface(artifactRelationSprite.relationData, this.artifactData);
                    containments.Add(containment);
                }
            }

            supports = new SupportCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "Support")
                {
                    SupportInterface support = new SupportInterface(artifactRelationSprite.relationData, this.artifactData);
                    supports.Add(support);
                }
            }

            biSupports = new BiSupportCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "BiSupport")
                {
                    BiSupportInterface biSupport = new BiSupportInterface(artifactRelationSprite.relationData, this.artifactData);
                    // Adds through the BiSupports property, which returns the same field that was
                    // assigned just above.
                    BiSupports.Add(biSupport);
                }
            }

            associateToCategorys = new AssociateToCategoryCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "AssociateToCategory")
                {
                    AssociateToCategoryInterface associateToCategory = new AssociateToCategoryInterface(artifactRelationSprite.relationData, this.artifactData);
                    associateToCategorys.Add(associateToCategory);
                }
            }

            relations = new FactoryRelationCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                // Unlike the typed wrappers, this one receives only the relation data and not this
                // artifact.
                FactoryRelationInterface factoryRelationInterface = new FactoryRelationInterface(artifactRelationSprite.relationData);
                relations.Add(factoryRelationInterface);
            }
        }

        /// <summary>
        /// Builds the same relation collections as the two-argument constructor but no entity
        /// fields; SourceArtifact on the relation wrappers creates instances this way.
        /// </summary>
        public ArtifactInterface(SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;

            containments = new ContainmentCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "Containment")
                {
                    ContainmentInterface containment = new ContainmentInterface(artifactRelationSprite.relationData, this.artifactData);
                    containments.Add(containment);
                }
            }

            supports = new SupportCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "Support")
                {
                    SupportInterface support = new SupportInterface(artifactRelationSprite.relationData, this.artifactData);
                    supports.Add(support);
                }
            }

            biSupports = new BiSupportCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "BiSupport")
                {
                    BiSupportInterface biSupport = new BiSupportInterface(artifactRelationSprite.relationData, this.artifactData);
                    biSupports.Add(biSupport);
                }
            }

            associateToCategorys = new AssociateToCategoryCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                if (artifactRelationSprite.Type == "AssociateToCategory")
                {
                    AssociateToCategoryInterface associateToCategory = new AssociateToCategoryInterface(artifactRelationSprite.relationData, this.artifactData);
                    associateToCategorys.Add(associateToCategory);
                }
            }

            relations = new FactoryRelationCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                FactoryRelationInterface factoryRelationInterface = new FactoryRelationInterface(artifactRelationSprite.relationData);
                relations.Add(factoryRelationInterface);
            }
        }

        public string Name
        {
            // Positions 0 to 4 of data are read as Name, ArtifactImage, ImageName, TreeImageName
            // and ScalingType, the same order in which Setting adds its property rows. A value of
            // another type makes the cast throw InvalidCastException.
            get { return (string)artifactData.data[0]; }
        }

        public string ArtifactImage
        {
            get { return (string)artifactData.data[1]; }
        }

        public string ImageName
        {
            get { return (string)artifactData.data[2]; }
        }

        public string TreeImageName
        {
            get { return (string)artifactData.data[3]; }
        }

        public string ScalingType
        {
            // ScalingType is stored as a string array and only its first element is returned; an
            // empty array throws IndexOutOfRangeException.
            get { return ((string[])artifactData.data[4])[0].ToString(); }
        }

        public DataTable ArtifactProps
        {
            // Property definitions come from the artifact itself, while ArtifactUserProps returns
            // the grid's table that EntityFields was built from.
            get { return artifactData.artifact.artifactProps; }
        }

        public DataTable ArtifactUserProps
        {
            get { return aggArtifactData.dataTable; }
        }

        public EntityFieldCollection EntityFields
        {
            get { return entityFields; }
        }

        public ContainmentCollection Containments
        {
            get { return containments; }
        }

        public SupportCollection Supports
        {
            get { return supports; }
        }

        public BiSupportCollection BiSupports
        {
            get { return biSupports; }
        }

        public AssociateToCategoryCollection AssociateToCategorys
        {
            get { return associateToCategorys; }
        }

        public FactoryRelationCollection Relations
        {
            get { return relations; }
        }
    }
}
