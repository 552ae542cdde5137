/*
 * Defines the Category element and the BiSupport relation. Category is an intrinsic, scalable
 * element with one editable Name property. BiSupport sets up its ordinal and visibility property
 * rows and decides whether a new link may be drawn. IsCreationLegal returns the relation's Type to
 * accept and null to reject. It rejects self-links, any source that is not an Artifact, any
 * destination that is not a Relation and duplicates of confirmed links. It also checks counts of
 * existing links against the ordinality and consults the optional rules object last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
	[Serializable()] public class Category : FactoriesCommon.FactoryArtifact
    {
        public override string Type { get { return("Category"); } }
  
         // Constructor: set image file and customizable properties
        public Category()
        {
            this.imageFileName = Application.StartupPath + "\\Factories\\CML\\Images\\" + Type + ".emf";
            // GetAggregatedArtifact only creates a child for Aggregated, so with Intrinsic it
            // returns null unless this value is changed.
            this.aggregationType = FactoriesCommon.AggregationType.Intrinsic;
            this.scalingType     = FactoriesCommon.ScalingType.Scalable;

            // Columns are the artifactProps columns of FactoryArtifact (Field Name, Type, Class, Size,
            // Default).
            DataRow rowProp = this.artifactProps.NewRow();
            rowProp["Field Name"]         = "Name";
            rowProp["Type"]         = "String";
            rowProp["Class"]         = "Ordinary";
            rowProp["Size"]        = "20";
            rowProp["Default"] = "Category";
            this.artifactProps.Rows.Add(rowProp);
        }

        // Legality
        public override string IsCreationLegal()
        {
          return("");
        }

        // Get the aggregated artifact, if any
        public override FactoriesCommon.FactoryArtifact GetAggregatedArtifact()
        { 
          if (this.aggregationType == FactoriesCommon.AggregationType.Aggregated)
            {
              this.aggregatedArtifact = new EntityField();
              return(this.aggregatedArtifact);
            }
          return(null);
        }

        // Get scaling type
        public override FactoriesCommon.ScalingType GetScalingType()
        { return(this.scalingType); }
	}

    [Serializable()] public class BiSupport : FactoryRelation
    {
        public override string Type { get { return("BiSupport"); } }
 
        // Constructor (set ordinality, direction, color, set customizable attributes)
        public BiSupport()
        {
            // Ordinality
            this.hasOrdinal = false;
            // With typedOrdinal true, the counting loops below only count existing links whose far
            // end has the same type as the proposed far end.
            this.typedOrdinal = true;

            // Direction
            this.allowedDirections = AllowedDirections.Both;
            
            // Color
            this.artifactRelationBackColor = Color.Red;
            
            // Customizable attributes    
            DataRow rowProp;
            rowProp = relationProps.NewRow();
            rowProp["Field Name"]         = "SourceOrdinal";
            rowProp["Type"]         = "Enum";
            rowProp["Class"]         = "Ordinary";
            rowProp["Size"]        = "One;Many";
            rowProp["Default"] = "One";
            // Relation rows carry a Visibility column that the element rows above do not set.
            rowProp["Visibility"]    = "SL";
            relationProps.Rows.Add(rowProp);
            rowProp = relationProps.NewRow();
            rowProp["Field Name"]         = "DestinationOrdinal";
            rowProp["Type"]         = "Enum";
            rowProp["Class"]         = "Ordinary";
            rowProp["Size"]        = "One;Many";
            rowProp["Default"] = "One";
            rowProp["Visibility"]    = "SL";
            relationProps.Rows.Add(rowProp);
            rowProp = relationProps.NewRow();
            rowProp["Field Name"]         = "IsConservative";
            rowProp["Type"]         = "Bit";
            rowProp["Class"]         = "Ordinary";
            rowProp["Size"]        = "20";
            rowProp["Default"] = "false";
            rowProp["Visibility"]    = "NONE";
            relationProps.Rows.Add(rowProp);    
        }

        // Relation legality (source to destination)
        public override string IsCreationLegal(IArtifactData relationData, IArtifactData sourceData, IArtifactData destData)
        {
            String sourceOrdinal = "", destOrdinal = "", relationType;
            int   iSource = 0, iDest = 0;

            // check source and destination artifacts are different (relation cannot be reflexive)
            if (sourceData == destData) return(null);

            // set relation types
            switch(((ArtifactSpriteData ) sourceData).artifact.Type)
            {
              // This sets the inherited sourceArtifactType even when a later check rejects the
              // link. The ordinal is hard-coded to Many here, not read from the SourceOrdinal
              // property row.
              case "Artifact":
                { sourceArtifactType = "CaltaVio.Artifact";
                  sourceOrdinal = "Many";
                }
                break;
              default: return(null);
            }
            switch(((ArtifactSpriteData ) destData).artifact.Type)
            {
              // Only Relation elements are accepted as destinations, and destArtifactType is set
              // in the same way.
              case "Relation":
                 { destArtifactType = "CaltaVio.Relation";
                   destOrdinal = "Many";
                 }
                 break;
                 default: return(null);
            }

            // Check source
            foreach (ArtifactRelationSprite artifactRelationSprite in ((ArtifactSpriteData ) sourceData).relations)
            {
                // Only confirmed links of this same relation type count; unconfirmed ones, such as
                // a link still being drawn, are ignored.
                if (artifactRelationSprite.relationData.relation.Type == this.Type & artifactRelationSprite.relationData.isConfirmed == true) 
                {
                    // An element's relations list can hold links where it is either end, so only
                    // links that start at the source are examined here.
                    if (((ArtifactSpriteData ) sourceData) == artifactRelationSprite.relationData.sourceArtifactData)
                    {
                        if (((ArtifactSpriteData ) destData) == artifactRelationSprite.relationData.destinationArtifactData)
                        {
                            // relation already present
                            return(null);
                        }
                        else
                        {
                            // count relations to destination artifacts of the same type
                         if(this.typedOrdinal == true)
                         { if(((ArtifactSpriteData) destData).artifact.Type == artifactRelationSprite.relationData.destinationArtifactData.artifact.Type)
                             iSource++;
                         }
                         else
                         {
                             // count every relation
                             iSource++;
                         }
                        }
                    }
                }
            }

            // Check destination
            foreach (ArtifactRelationSprite artifactRelationSprite in ((ArtifactSpriteData ) destData).relations)
            {
                if (artifactRelationSprite.relationData.relation.Type == this.Type & artifactRelationSprite.relationData.isConfirmed == true) 
                {
                    // This mirrors the source loop: only links that end at the destination are
                    // counted. A matching source means the link already exists.
                    if (((ArtifactSpriteData ) destData) == artifactRelationSprite.relationData.destinationArtifactData)
                    {
                        if (((ArtifactSpriteData ) sourceData) == artifactRelationSprite.relationData.sourceArtifactData)
                        {
                            // relation already present
                            return(null);
                        }
                        else
                        {
                            // count relations from source artifacts of the same type
                         if(this.typedOrdinal == true)
                         { if(((ArtifactSpriteData) sourceData).artifact.Type == artifactRelationSprite.relationData.sourceArtifactData.artifact.Type)
                             iDest++;
                         }
                         else
                         {
                             // count every relation
                             iDest++;
                         }
                        }
                    }
                }
            }

            // check local ordinality
            relationType = sourceOrdinal + "To" + destOrdinal;
            // Both ordinals are always Many here, so relationType is "ManyToMany" and the counts
            // impose no limit. If sourceOrdinal were One and the source already had one confirmed
            // link to another Relation, iSource would be 1 and "OneToMany" would reject the link.
            switch(relationType)
               {
              case "OneToOne":
                {
                    if(!((iSource < 1) & (iDest < 1)))
                        return null;
                }
                break;
              case "OneToMany":
                {
                    if(iSource >= 1) return null;
                }
                break;
              case "ManyToOne":
                {
                    if(iDest >= 1) return null;
                }
                break;
              case "ManyToMany": break;
            }

            // Check rules (if any)
            if (rules != null)
            { BiSupportInterface iRelation = new BiSupportInterface(((ArtifactRelationSpriteData) relationData), null);
              // The rules object sees the candidate through a BiSupportInterface wrapper built
              // from the relation data, with no second argument.
              if (rules.IsCreationLegal(iRelation) == false) return(null);
            }
      
            // Success returns the type name "BiSupport", in contrast to null for every rejection
            // above.
            return(Type);
        }
    }
}
