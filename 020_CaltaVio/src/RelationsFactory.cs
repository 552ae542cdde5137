/*
 * Defines the factory's two relation kinds, Flow and SubRelation, as FactoryRelation subclasses.
 * Their constructors set drawing options, and IsCreationLegal decides whether a proposed relation
 * may be created. It returns the relation's Type string to allow it and null to refuse. The checks
 * run in order: distinct ends, allowed source and destination types, no confirmed relation of the
 * same type already joining the same pair, the cardinality named by the two ordinal strings, and
 * then any attached rules object. The two classes run the same steps and differ only in names,
 * allowed ends, ordinals, direction setting and color.
 */
using System;

namespace CaltaVio
{
    [Serializable]
    public class Flow : FactoriesCommon.FactoryRelation
    {
        public override string Type
        {
            get { return "Flow"; }
        }

        public Flow()
        {
            // With typedOrdinal false, the counting loops in IsCreationLegal count every confirmed
            // relation of this type at an end, whatever the type of its other artifact.
            hasOrdinal = false;
            typedOrdinal = false;
            allowedDirections = FactoriesCommon.FactoryRelation.AllowedDirections.ToArtifactOnly;

            // Convert.ToInt32 with base 16 accepts the 0x prefix, so the four values parse to 255,
            // 0, 255 and 0.
            int Tr = Convert.ToInt32(@"0xff", 16);
            int Tg = Convert.ToInt32(@"0x00", 16);
            int Tb = Convert.ToInt32(@"0xff", 16);
            int alpha = Convert.ToInt32(@"0x00", 16);
            artifactRelationBackColor = System.Drawing.Color.FromArgb(Tr, Tg, Tb, alpha);
        }

        public override string IsCreationLegal(FactoriesCommon.IArtifactData relationData, FactoriesCommon.IArtifactData sourceData, FactoriesCommon.IArtifactData destData)
        {
            string sourceOrdinal = "";
            string destOrdinal = "";
            string result = "";
            // Compares references, so only the very same artifact object is rejected here.
            if (sourceData == destData) return null; //Cannot draw a relation to the same artifact.

            // Any source other than a Usecase returns null before the other checks; a match stores
            // sourceArtifactType on this object, replacing the value from any earlier call.
            switch (((SpritesLibrary.ArtifactSpriteData)sourceData).artifact.Type)
            {
                case "Usecase":
                    this.sourceArtifactType = "CaltaVio.Usecase";
                    sourceOrdinal = "Many";
                    break;

                default:
                    return null;
            }

            // The destination must be an Actor; with both ordinals "Many", result below is always
            // "ManyToMany" for Flow.
            switch (((SpritesLibrary.ArtifactSpriteData)destData).artifact.Type)
            {
                case "Actor":
                    this.destArtifactType = "CaltaVio.Actor";
                    destOrdinal = "Many";
                    break;

                default:
                    return null;
            }

            int srcCount = 0;
            int destCount = 0;
            // Looks at the source's confirmed relations of this type that start at this same
            // source: one that also ends at destData makes the new relation a duplicate, and each
            // other one adds to srcCount.
            foreach (SpritesLibrary.ArtifactRelationSprite currRel in ((SpritesLibrary.ArtifactSpriteData)sourceData).relations)
            {
                if ((currRel.relationData.relation.Type == this.Type) && (currRel.relationData.isConfirmed) && (((SpritesLibrary.ArtifactSpriteData)sourceData) == currRel.relationData.sourceArtifactData))
                {
                    if (((SpritesLibrary.ArtifactSpriteData)destData) == currRel.relationData.destinationArtifactData)
                    {
                        return null; // Strict relation It is invalid to draw a relation between two artifacts two times.
                    }
                    else
                    {
                        if (typedOrdinal)
                        {
                            if (((SpritesLibrary.ArtifactSpriteData)destData).artifact.Type == currRel.relationData.destinationArtifactData.artifact.Type)
                                srcCount++;
                        }
                        else
                            srcCount++;
                    }
                }
            }

            // Mirror pass over the destination's confirmed relations of this type that end there;
            // one starting at sourceData is a duplicate, and each other one adds to destCount.
            // Unconfirmed relations are ignored on both sides.
            foreach (SpritesLibrary.ArtifactRelationSprite currRel in ((SpritesLibrary.ArtifactSpriteData)destData).relations)
            {
                if ((currRel.relationData.relation.Type == this.Type) && (currRel.relationData.isConfirmed) && (((SpritesLibrary.ArtifactSpriteData)destData) == currRel.relationData.destinationArtifactData))
                {
                    if (((SpritesLibrary.ArtifactSpriteData)sourceData) == currRel.relationData.sourceArtifactData)
                    {
                        return null; // Strict relation It is invalid to draw a relation between two artifacts two times.
                    }
                    else
                    {
                        if (typedOrdinal)
                        {
                            if (((SpritesLibrary.ArtifactSpriteData)sourceData).artifact.Type == currRel.relationData.sourceArtifactData.artifact.Type)
                                destCount++;
                        }
                        else
                            destCount++;
                    }
                }
            }

            // For Flow the string is "ManyToMany", so neither count blocks creation and only the
            // duplicate check limits how many Flows an artifact has. A result that matches no case
            // also passes.
            result = sourceOrdinal + "To" + destOrdinal;
            switch (result)
            {
                case "ManyToMany":
                    break;

                case "OneToOne":
                    if ((srcCount >= 1) || (destCount >= 1))
                        return null;
                    else
                        break;

                case "OneToMany":
                    if (srcCount >= 1)
                        return null;
                    else
                        break;

                case "ManyToOne":
                    if (destCount >= 1)
                        return null;
                    else
                        break;
            }

            // rules is consulted last, once the built-in checks have passed, with a wrapper made
            // from relationData and a null artifact; only a false answer rejects the relation.
            if (rules != null)
            {
                FlowInterface NewFlow = new FlowInterface((SpritesLibrary.ArtifactRelationSpriteData)relationData, null);
                if (rules.IsCreationLegal(NewFlow) == false)
                    return null;
            }

            return Type;
        }
    }

    [Serializable]
    public class SubRelation : FactoriesCommon.FactoryRelation
    {
        public override string Type
        {
            get { return "SubRelation"; }
        }

        public SubRelation()
        {
            hasOrdinal = false;
            typedOrdinal = false;
            // Differs from Flow in its allowedDirections value, in its color channels (255, 255,
            // 0, 0 after parsing) and, in IsCreationLegal, in its allowed ends and ordinals.
            allowedDirections = FactoriesCommon.FactoryRelation.AllowedDirections.ToRelationOnly;

            int Tr = Convert.ToInt32(@"0xff", 16);
            int Tg = Convert.ToInt32(@"0xff", 16);
            int Tb = Convert.ToInt32(@"0x00", 16);
            int alpha = Convert.ToInt32(@"0x00", 16);
            artifactRelationBackColor = System.Drawing.Color.FromArgb(Tr, Tg, Tb, alpha);
        }

        public override string IsCreationLegal(FactoriesCommon.IArtifactData relationData, FactoriesCommon.IArtifactData sourceData, FactoriesCommon.IArtifactData destData)
        {
            string sourceOrdinal = "";
            string destOrdinal = "";
            string result = "";
            if (sourceData == destData) return null; //Cannot draw a relation to the same artifact.

            // Only Requirement sources and SubRequirement destinations pass; the destination
            // ordinal "One" turns the result below into "ManyToOne".
            switch (((SpritesLibrary.ArtifactSpriteData)sourceData).artifact.Type)
            {
                case "Requirement":
                    this.sourceArtifactType = "CaltaVio.Requirement";
                    sourceOrdinal = "Many";
                    break;

                default:
                    return null;
            }

            switch (((SpritesLibrary.ArtifactSpriteData)destData).artifact.Type)
            {
                case "SubRequirement":
                    this.destArtifactType = "CaltaVio.SubRequirement";
                    destOrdinal = "One";
                    break;

                default:
                    return null;
            }

            // destCount ends up as the number of other Requirements already joined to this
            // SubRequirement by a confirmed SubRelation.
            int srcCount = 0;
            int destCount = 0;
            foreach (SpritesLibrary.ArtifactRelationSprite currRel in ((SpritesLibrary.ArtifactSpriteData)sourceData).relations)
            {
                if ((currRel.relationData.relation.Type == this.Type) && (currRel.relationData.isConfirmed) && (((SpritesLibrary.ArtifactSpriteData)sourceData) == currRel.relationData.sourceArtifactData))
                {
                    if (((SpritesLibrary.ArtifactSpriteData)destData) == currRel.relationData.destinationArtifactData)
                    {
                        return null; // Strict relation It is invalid to draw a relation between two artifacts two times.
                    }
                    else
                    {
                        if (typedOrdinal)
                        {
                            if (((SpritesLibrary.ArtifactSpriteData)destData).artifact.Type == currRel.relationData.destinationArtifactData.artifact.Type)
                                srcCount++;
                        }
                        else
                            srcCount++;
                    }
                }
            }

            foreach (SpritesLibrary.ArtifactRelationSprite currRel in ((SpritesLibrary.ArtifactSpriteData)destData).relations)
            {
                if ((currRel.relationData.relation.Type == this.Type) && (currRel.relationData.isConfirmed) && (((SpritesLibrary.ArtifactSpriteData)destData) == currRel.relationData.destinationArtifactData))
                {
                    if (((SpritesLibrary.ArtifactSpriteData)sourceData) == currRel.relationData.sourceArtifactData)
                    {
                        return null; // Strict relation It is invalid to draw a relation between two artifacts two times.
                    }
                    else
                    {
                        if (typedOrdinal)
                        {
                            if (((SpritesLibrary.ArtifactSpriteData)sourceData).artifact.Type == currRel.relationData.sourceArtifactData.artifact.Type)
                                destCount++;
                        }
                        else
                            destCount++;
                    }
                }
            }

            // With "ManyToOne", a SubRequirement may have at most one confirmed SubRelation while
            // a Requirement may have many. Example: with a confirmed R1 to S1 in both artifacts'
            // relations, proposing R2 to S1 gives destCount 1 and returns null, while R1 to S2
            // gives srcCount 1 and destCount 0 and passes.
            result = sourceOrdinal + "To" + destOrdinal;
            switch (result)
            {
                case "ManyToMany":
                    break;

                case "OneToOne":
                    if ((srcCount >= 1) || (destCount >= 1))
                        return null;
                    else
                        break;

                case "OneToMany":
                    if (srcCount >= 1)
                        return null;
                    else
                        break;

                case "ManyToOne":
                    if (destCount >= 1)
                        return null;
                    else
                        break;
            }

            // Same final rules check as Flow, using a SubRelationInterface with a null artifact.
            if (rules != null)
            {
                SubRelationInterface NewSubRelation = new SubRelationInterface((SpritesLibrary.ArtifactRelationSpriteData)relationData, null);
                if (rules.IsCreationLegal(NewSubRelation) == false)
                    return null;
            }

            return Type;
        }
    }
}
