/*
 * Wraps one ContainerSprite and, when constructed, sorts its sprites into eight typed collections:
 * six for artifacts (Actor, Concept, ConceptDetails, Requirement, SubRequirement, Usecase) and two
 * for relations (Flow, SubRelation). Each collection is filled by its own full pass over
 * containerData.sprites. A pass keeps a sprite only if both its runtime type name and its Type
 * string match, then wraps its data in the matching interface class. The collections are built
 * once, so sprites added to the container later do not appear in them, while Name is read from the
 * container on every call.
 */
using System;

using FactoriesCommon;
using SpritesLibrary;

namespace CaltaVio
{
    public class DalrorenFileInterface
    {
        /// <summary>
        /// Kept only so Name can read through to the container; the collections hold wrappers
        /// around the sprites' data, not the sprites themselves.
        /// </summary>
        ContainerSprite containerData;

        public DalrorenFileInterface(ContainerSprite containerData)
        {
            this.containerData = containerData;

            _Actors = new ActorCollection();
            ActorInterface ActorsItem;
            // The type test compares the full runtime type name as a string, so an instance of a
            // class derived from ArtifactSprite fails it and is skipped; the casts after && run
            // only once the name has matched. Example: an ArtifactSprite whose artifact Type is
            // "Concept" is skipped here and taken by the next pass.
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "Actor")
                {
                    ActorsItem = new ActorInterface(((ArtifactSprite)sprite).artifactData);
                    _Actors.Add(ActorsItem);
                }
            }

            // Each pass below rescans every sprite; because each one matches a different exact
            // Type string, a sprite ends up in at most one artifact collection.
            _Concepts = new ConceptCollection();
            ConceptInterface ConceptsItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "Concept")
                {
                    ConceptsItem = new ConceptInterface(((ArtifactSprite)sprite).artifactData);
                    _Concepts.Add(ConceptsItem);
                }
            }

            _ConceptDetailss = new ConceptDetailsCollection();
            ConceptDetailsInterface ConceptDetailssItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "ConceptDetails")
                {
                    ConceptDetailssItem = new ConceptDetailsInterface(((ArtifactSprite)sprite).artifactData);
                    _ConceptDetailss.Add(ConceptDetailssItem);
                }
            }

            _Requirements = new RequirementCollection();
            RequirementInterface RequirementsItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "Requirement")
                {
                    RequirementsItem = new RequirementInterface(((ArtifactSprite)sprite).artifactData);
                    _Requirements.Add(RequirementsItem);
                }
            }

            _SubRequirements = new SubRequirementCollection();
            SubRequirementInterface SubRequirementsItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "SubRequirement")
                {
                    SubRequirementsItem = new SubRequirementInterface(((ArtifactSprite)sprite).artifactData);
                    _SubRequirements.Add(SubRequirementsItem);
                }
            }

            _Usecases = new UsecaseCollection();
            UsecaseInterface UsecasesItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite") && ((ArtifactSprite)sprite).artifactData.artifact.Type == "Usecase")
                {
                    UsecasesItem = new UsecaseInterface(((ArtifactSprite)sprite).artifactData);
                    _Usecases.Add(UsecasesItem);
                }
            }

            // Relation passes match ArtifactRelationSprite by name and read Type from the sprite
            // itself; the wrapper gets relationData only, through the one-argument constructor, so
            // its artifactData is null.
            _Flows = new FlowCollection();
            FlowInterface FlowsItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactRelationSprite") && ((ArtifactRelationSprite)sprite).Type == "Flow")
                {
                    FlowsItem = new FlowInterface(((ArtifactRelationSprite)sprite).relationData);
                    _Flows.Add(FlowsItem);
                }
            }

            // Same pass for SubRelation sprites; the order of the passes does not matter, since
            // each fills a separate collection.
            _SubRelations = new SubRelationCollection();
            SubRelationInterface SubRelationsItem;
            foreach (SpritesLibrary.Sprite sprite in this.containerData.sprites)
            {
                if (sprite.GetType().ToString().Equals("SpritesLibrary.ArtifactRelationSprite") && ((ArtifactRelationSprite)sprite).Type == "SubRelation")
                {
                    SubRelationsItem = new SubRelationInterface(((ArtifactRelationSprite)sprite).relationData);
                    _SubRelations.Add(SubRelationsItem);
                }
            }
        }

        /// <summary>
        /// Reads the container's name on each call instead of storing it, so it follows later
        /// renames of the container.
        /// </summary>
        public string Name
        {
            get
            {
                return containerData.Name;
            }
        }

        /// <summary>
        /// _Actors and the other backing fields are set only in the constructor, and each getter
        /// returns that same instance, so anything a caller adds to a collection is seen by every
        /// later caller.
        /// </summary>
        ActorCollection _Actors;
        public ActorCollection Actors
        {
            get
            {
                return _Actors;
            }
        }

        ConceptCollection _Concepts;
        public ConceptCollection Concepts
        {
            get
            {
                return _Concepts;
            }
        }

        ConceptDetailsCollection _ConceptDetailss;
        public ConceptDetailsCollection ConceptDetailss
        {
            get
            {
                return _ConceptDetailss;
            }
        }

        RequirementCollection _Requirements;
        public RequirementCollection Requirements
        {
            get
            {
                return _Requirements;
            }
        }

        SubRequirementCollection _SubRequirements;
        public SubRequirementCollection SubRequirements
        {
            get
            {
                return _SubRequirements;
            }
        }

        UsecaseCollection _Usecases;
        public UsecaseCollection Usecases
        {
            get
            {
                return _Usecases;
            }
        }

        FlowCollection _Flows;
        public FlowCollection Flows
        {
            get
            {
                return _Flows;
            }
        }

        SubRelationCollection _SubRelations;
        public SubRelationCollection SubRelations
        {
            get
            {
                return _SubRelations;
            }
        }
    }
}
