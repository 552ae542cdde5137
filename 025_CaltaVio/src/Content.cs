/*
 * Defines the Content relation type, which may run only from a Page artifact to one of six
 * destination artifact types. The constructor sets its ordinal and direction flags and back
 * colour, and adds one Rank row to relationProps. IsCreationLegal decides whether a new relation
 * may be drawn. It checks the endpoint types, scans the confirmed Content relations already on
 * both endpoints, applies the many-to-one limit and then defers to any rules object. It returns
 * the type name to allow the relation or null to refuse it.
 */
using System;
using FactoriesCommon;
using System.Drawing;
using SpritesLibrary;
namespace CaltaVio
{
    [Serializable]
    public class Content : FactoryRelation
    {
        public override string Type
        {
            get
            {
                return "Content";
            }
        }
        public Content()
        {
            // With typedOrdinal false, IsCreationLegal counts every confirmed Content relation on
            // an endpoint, not only those whose other end has the same artifact type.
            this.hasOrdinal = false;
            this.typedOrdinal = false;
            this.allowedDirections = AllowedDirections.None;
            int Red, Green, Blue, Alpha;
            Red = System.Convert.ToInt32("255");
            Green = System.Convert.ToInt32("255");
            Blue = System.Convert.ToInt32("0");
            Alpha = System.Convert.ToInt32("0");
            Color col = Color.FromArgb(Red, Green, Blue, Alpha);
            this.artifactRelationBackColor = col;
            // Rank is the only property row this relation adds. Its six cells are filled by column
            // index, so the assignment order must match the column order of relationProps.
            System.Data.DataRow rel_row1 = this.relationProps.NewRow();
            rel_row1[0] = "Rank";
            rel_row1[1] = "Integer";
            rel_row1[2] = "cause";
            rel_row1[3] = "50";
            rel_row1[4] = "0";
            rel_row1[5] = "SL";
            this.relationProps.Rows.Add(rel_row1);

        }
        /// <summary>
        /// Returns this.Type, "Content", when a relation from sourceData to destData may be
        /// created, and null to refuse it. Both endpoints must be ArtifactSpriteData, or the casts
        /// below throw InvalidCastException.
        /// </summary>
        public override string IsCreationLegal(IArtifactData relationData,
            IArtifactData sourceData,
            IArtifactData destData)
        {

            string sourceordinal = "";
            string destordinal = "";
            string multiplicity = "";

            // A relation from an artifact to itself is refused before any type check.
            if (sourceData == destData)
                return null;

            // Only a Page may be the source. The chosen type name is stored on the instance even
            // when a later check refuses the relation.
            switch (((ArtifactSpriteData)sourceData).artifact.Type)
            {

                case "Page":
                    this.sourceArtifactType = "CaltaVio.Page";
                    sourceordinal = "Many";
                    break;
                default:
                    return null;
            }
            // Any destination type not listed, such as Menu or Link, falls to default and is
            // refused.
            switch (((ArtifactSpriteData)destData).artifact.Type)
            {

                case "HeadLine":
                    this.destArtifactType = "CaltaVio.HeadLine";
                    destordinal = "One";
                    break;
                case "ImageView":
                    this.destArtifactType = "CaltaVio.ImageView";
                    destordinal = "One";
                    break;
                case "AudioView":
                    this.destArtifactType = "CaltaVio.AudioView";
                    destordinal = "One";
                    break;
                case "TextView":
                    this.destArtifactType = "CaltaVio.TextView";
                    destordinal = "One";
                    break;
                case "VideoView":
                    this.destArtifactType = "CaltaVio.VideoView";
                    destordinal = "One";
                    break;
                case "FlashView":
                    this.destArtifactType = "CaltaVio.FlashView";
                    destordinal = "One";
                    break;
                default:
                    return null;
            }


            int sourceCount = 0;
            int destCount = 0;
            // Counts confirmed Content relations already leaving this page. An existing confirmed
            // relation to the same destination refuses at once. For example, page P already linked
            // to TextView T asks for P to T again and gets null here.
            foreach (ArtifactRelationSprite rel_sprite in ((ArtifactSpriteData)sourceData).relations)
            {
                if (rel_sprite.relationData.relation.Type == this.Type
                    && rel_sprite.relationData.isConfirmed
                    && ((ArtifactSpriteData)sourceData
                    ) == rel_sprite.relationData.sourceArtifactData)
                {
                    if (((ArtifactSpriteData)destData
                        ) == rel_sprite.relationData.destinationArtifactData)
                        return null;

                    if (this.typedOrdinal)
                    {
                        if (((ArtifactSpriteData)destData).artifact.Type
                            == rel_sprite.relationData.destinationArtifactData.artifact.Type)
                            sourceCount++;
                    }
                    else
                        sourceCount++;
                }
            }
            // Mirror scan over the destination's relations, counting confirmed Content relations
            // that arrive at it; one from the same source also refuses at once.
            foreach (ArtifactRelationSprite rel_sprite in ((ArtifactSpriteData)destData).relations)
            {
                if (rel_sprite.relationData.relation.Type == this.Type
                    && rel_sprite.relationData.isConfirmed
                    && ((ArtifactSpriteData)destData
                    ) == rel_sprite.relationData.destinationArtifactData)
                {
                    if (((ArtifactSpriteData)sourceData
                        ) == rel_sprite.relationData.sourceArtifactData)
                        return null;

                    if (this.typedOrdinal)
                    {
                        if (((ArtifactSpriteData)sourceData).artifact.Type
                            == rel_sprite.relationData.sourceArtifactData.artifact.Type)
                            destCount++;
                    }
                    else
                        destCount++;
                }
            }
            multiplicity = sourceordinal + "To" + destordinal;
            // With the ordinals fixed above, multiplicity is always "ManyToOne". A view that already
            // has one confirmed Content relation is refused; for example, destCount = 1 gives null.
            switch (multiplicity)
            {

                case "ManyToMany":
                    break;
                case "OneToOne":
                    if ((sourceCount >= 1) || (destCount >= 1)) return null;
                    break;
                case "OneToMany":
                    if (sourceCount < 1) break;
                    return null;
                case "ManyToOne":
                    if (destCount < 1) break;
                    return null;
            }
            // A rules object, when present, has the final veto. The wrapper is built without an
            // artifact, so the rules can use its relation-level members but not IsSource or
            // IsDestination.
            if (this.rules != null)
            {
                ContentInterface relationTmp = new ContentInterface((ArtifactRelationSpriteData)relationData, null);
                if (!this.rules.IsCreationLegal(relationTmp))
                    return null;
            }
            return this.Type;
        }
    }// end of class Content
}
