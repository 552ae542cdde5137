/*
 * Gives factory code a read-only view of a diagram's sprite data. Once, at construction, it
 * collects the diagram's AssociateToDiagram relations and, separately, every relation. Its name
 * and image names are read by position from the data array, while its scaling type comes from the
 * artifact object.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CaltaVio
{
    public class DiagramInterface
    {
        // properties
        AssociateToDiagramCollection associateToDiagrams;
        /// <summary>
        /// Holds every relation of the diagram, whatever its Type, including the AssociateToDiagram
        /// ones.
        /// </summary>
        FactoryRelationCollection relations;
        SpritesLibrary.ArtifactSpriteData artifactData;

        public DiagramInterface(SpritesLibrary.ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;

            associateToDiagrams = new AssociateToDiagramCollection();
            foreach (SpritesLibrary.ArtifactRelationSprite artifactRelationSprite in this.artifactData.relations)
            {
                // Exact, case-sensitive match on the relation type; all other relations appear
                // only in Relations.
                if (artifactRelationSprite.Type == "AssociateToDiagram")
                {
                    AssociateToDiagramInterface associateToDiagramInterface = new AssociateToDiagramInterface(artifactRelationSprite.relationData, this.artifactData);
                    associateToDiagrams.Add(associateToDiagramInterface);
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
            // Positions 0 to 2 match the order of the Name, ImageName and TreeImageName rows that
            // Diagram adds. Unlike ArtifactInterface, there is no ArtifactImage entry to skip.
            get { return (string)artifactData.data[0]; }
        }

        public string ImageName
        {
            get { return (string)artifactData.data[1]; }
        }

        public string TreeImageName
        {
            get { return (string)artifactData.data[2]; }
        }

        public string ScalingType
        {
            // Read from the artifact object rather than the data array, giving the enum's name,
            // such as "None" for a Diagram.
            get { return artifactData.artifact.scalingType.ToString(); }
        }

        public DataTable ArtifactProps
        {
            get { return artifactData.artifact.artifactProps; }
        }

        public AssociateToDiagramCollection AssociateToDiagrams
        {
            get { return associateToDiagrams; }
        }

        public FactoryRelationCollection Relations
        {
            get { return relations; }
        }

    }
}
