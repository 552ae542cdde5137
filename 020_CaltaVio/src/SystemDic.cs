/*
 * Turns the artifacts in a sprite tree view into typed collections, one per artifact kind, and
 * exposes them together with the settings lists passed in, through read-only properties. Each
 * constructor asks the tree for every kind by its string name and wraps each sprite one to one in
 * an interface object. The shorter constructor fills only the six artifact collections, while the
 * longer one also keeps project info and executor settings and collects the tree's files. All
 * collections are built once, during construction, and the properties hand back those same
 * instances.
 */
namespace CaltaVio
{
    #region USING_DIRECTIVES

    using System.Collections;
    using System.Data.OleDb;
    using SpritesLibrary;
    using SpritesLibrary.DrawingSurfaceControl;
    using ProgressForms;

    #endregion

    /// <summary>
    /// Holds what one construction read from the tree, so a new instance is needed to pick up a
    /// different tree or new settings.
    /// </summary>
    public class SystemDic
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Fills only the artifact collections, leaving projectInfo, executorSettingsData and files
        /// null, so ProjectPath, ResourcesPath and ProjectName throw NullReferenceException and
        /// ExecutorSettings and DalrorenFiles return null on an instance made here.
        /// </summary>
        public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            this.templateSettingsData = templateSettingsData;

            // If the tree holds no sprites of a kind, the loop runs zero times and the collection
            // stays empty rather than null.
            _Actors = new ActorCollection();
            ActorInterface _ActorForLoop;
            // The foreach converts each returned item to ArtifactSprite, so an item of another
            // type under this kind fails with InvalidCastException.
            foreach (ArtifactSprite _Actors_artifactsprite in treeView.getAllArtifacts("Actor"))
            {
                _ActorForLoop = new ActorInterface(_Actors_artifactsprite.artifactData);
                _Actors.Add(_ActorForLoop);
            }

            _Concepts = new ConceptCollection();
            ConceptInterface _ConceptForLoop;
            // Concepts must come back as aggregator sprites, because each one is built from two
            // parts of the same sprite.
            foreach (ArtifactAggregatorSprite _Concepts_artifactsprite in treeView.getAllArtifacts("Concept"))
            {
                // Pairs the main sprite's artifactData with the aggregator sprite's gridData, so a
                // Concept carries both its own fields and its grid rows.
                _ConceptForLoop = new ConceptInterface(_Concepts_artifactsprite.mainsprite.artifactData, _Concepts_artifactsprite.aggsprite.gridData);
                _Concepts.Add(_ConceptForLoop);
            }

            _ConceptDetailss = new ConceptDetailsCollection();
            ConceptDetailsInterface _ConceptsDetailsForLoop;
            foreach (ArtifactSprite _ConceptDetailss_artifactsprite in treeView.getAllArtifacts("ConceptDetails"))
            {
                _ConceptsDetailsForLoop = new ConceptDetailsInterface(_ConceptDetailss_artifactsprite.artifactData);
                _ConceptDetailss.Add(_ConceptsDetailsForLoop);
            }

            _Requirements = new RequirementCollection();
            RequirementInterface _RequirementForLoop;
            foreach (ArtifactSprite _Requirements_artifactsprite in treeView.getAllArtifacts("Requirement"))
            {
                _RequirementForLoop = new RequirementInterface(_Requirements_artifactsprite.artifactData);
                _Requirements.Add(_RequirementForLoop);
            }

            _SubRequirements = new SubRequirementCollection();
            SubRequirementInterface _SubRequirementForLoop;
            foreach (ArtifactSprite _SubRequirements_artifactsprite in treeView.getAllArtifacts("SubRequirement"))
            {
                _SubRequirementForLoop = new SubRequirementInterface(_SubRequirements_artifactsprite.artifactData);
                _SubRequirements.Add(_SubRequirementForLoop);
            }

            _Usecases = new UsecaseCollection();
            UsecaseInterface _UsecaseForLoop;
            foreach (ArtifactSprite _Usecases_artifactsprite in treeView.getAllArtifacts("Usecase"))
            {
                _UsecaseForLoop = new UsecaseInterface(_Usecases_artifactsprite.artifactData);
                _Usecases.Add(_UsecaseForLoop);
            }
        }

        //For Project Properties and Files collection
        public SystemDic(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList projectinfo, ArrayList executorSettingsData)
        {

            // Keeps the same settings as the shorter constructor, then adds project info and
            // executor settings before collecting files and artifacts.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            this.templateSettingsData = templateSettingsData;
            // The list is read by position later: index 0 as the project path, 1 as the resources
            // path and 2 as the project name, so it needs at least three entries.
            projectInfo = projectinfo;
            this.executorSettingsData = executorSettingsData;
            // Created here only, so DalrorenFiles is non-null just for instances made through this
            // constructor.
            files = new DalrorenFileCollection();

            DalrorenFileInterface _HakaFileForLoop;
            // Files are collected from every container sprite the tree reports as a file, each
            // wrapped one to one in a DalrorenFileInterface.
            foreach (ContainerSprite _HakaFiles_containerSprite in treeView.getAllFiles())
            {
                _HakaFileForLoop = new DalrorenFileInterface(_HakaFiles_containerSprite);
                files.Add(_HakaFileForLoop);
            }

            // From here on, the same six passes run as in the shorter constructor and in the same
            // order, so a change to one constructor's loops must be repeated in the other.
            _Actors = new ActorCollection();
            ActorInterface _ActorForLoop;
            foreach (ArtifactSprite _Actors_artifactsprite in treeView.getAllArtifacts("Actor"))
            {
                _ActorForLoop = new ActorInterface(_Actors_artifactsprite.artifactData);
                _Actors.Add(_ActorForLoop);
            }

            _Concepts = new ConceptCollection();
            ConceptInterface _ConceptForLoop;
            foreach (ArtifactAggregatorSprite _Concepts_artifactsprite in treeView.getAllArtifacts("Concept"))
            {
                _ConceptForLoop = new ConceptInterface(_Concepts_artifactsprite.mainsprite.artifactData, _Concepts_artifactsprite.aggsprite.gridData);
                _Concepts.Add(_ConceptForLoop);
            }

            _ConceptDetailss = new ConceptDetailsCollection();
            ConceptDetailsInterface _ConceptsDetailsForLoop;
            foreach (ArtifactSprite _ConceptDetailss_artifactsprite in treeView.getAllArtifacts("ConceptDetails"))
            {
                _ConceptsDetailsForLoop = new ConceptDetailsInterface(_ConceptDetailss_artifactsprite.artifactData);
                _ConceptDetailss.Add(_ConceptsDetailsForLoop);
            }

            _Requirements = new RequirementCollection();
            RequirementInterface _RequirementForLoop;
            foreach (ArtifactSprite _Requirements_artifactsprite in treeView.getAllArtifacts("Requirement"))
            {
                _RequirementForLoop = new RequirementInterface(_Requirements_artifactsprite.artifactData);
                _Requirements.Add(_RequirementForLoop);
            }

            _SubRequirements = new SubRequirementCollection();
            SubRequirementInterface _SubRequirementForLoop;
            foreach (ArtifactSprite _SubRequirements_artifactsprite in treeView.getAllArtifacts("SubRequirement"))
            {
                _SubRequirementForLoop = new SubRequirementInterface(_SubRequirements_artifactsprite.artifactData);
                _SubRequirements.Add(_SubRequirementForLoop);
            }

            _Usecases = new UsecaseCollection();
            UsecaseInterface _UsecaseForLoop;
            foreach (ArtifactSprite _Usecases_artifactsprite in treeView.getAllArtifacts("Usecase"))
            {
                _UsecaseForLoop = new UsecaseInterface(_Usecases_artifactsprite.artifactData);
                _Usecases.Add(_UsecaseForLoop);
            }
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Returns the stored list itself, so a caller that adds or removes entries changes what
        /// every later reader of this property sees.
        /// </summary>
        public ArrayList TemplateSettings
        {
            get
            {
                return this.templateSettingsData;
            }
        }

        /// <summary>
        /// Returns the array passed to the constructor, one ArrayList per entry, not a copy.
        /// </summary>
        public ArrayList[] FactorySettings
        {
            get
            {
                return this.factorySettingsData;
            }
        }
        
        public ArrayList ExecutorSettings
        {
            get
            {
                return this.executorSettingsData;
            }
        }

        /// <summary>
        /// Builds a new FactoryInfo on every read with Name set to "CML", so changes made to one
        /// returned object do not show up on the next read.
        /// </summary>
        public FactoryInfo Factory
        {
            get
            {
                FactoryInfo source = new FactoryInfo();
                source.Name = "CML";
                return source;
            }
        }

        public string ResourcesPath
        {
            get
            {
                // Reads position 1 of the project info list; fewer than two entries throws
                // ArgumentOutOfRangeException, and a null entry throws on ToString.
                return projectInfo[1].ToString();
            }
        }

        public string ProjectPath
        {
            get
            {
                // Position 0 of the project info list, so with an empty list this throws
                // ArgumentOutOfRangeException.
                return projectInfo[0].ToString();
            }
        }

        public string ProjectName
        {
            get
            {
                // Position 2 of the project info list, which needs all three entries to be
                // present.
                return projectInfo[2].ToString();
            }
        }

        //Property for file generator syntax
        public DalrorenFileCollection DalrorenFiles
        {
            get
            {
                return files;
            }
        }

        /// <summary>
        /// The artifact collection properties return the instances filled in the constructor, one
        /// entry per sprite of that kind in tree order as getAllArtifacts reported it.
        /// </summary>
        public ActorCollection Actors
        {
            get
            {
                return _Actors;
            }
        }

        public ConceptCollection Concepts
        {
            get
            {
                return _Concepts;
            }
        }

        /// <summary>
        /// Entries come from sprites the tree reports under the "ConceptDetails" kind name,
        /// separate from the Concepts collection.
        /// </summary>
        public ConceptDetailsCollection ConceptDetailss
        {
            get
            {
                return _ConceptDetailss;
            }
        }

        public RequirementCollection Requirements
        {
            get
            {
                return _Requirements;
            }
        }

        /// <summary>
        /// Filled from the "SubRequirement" kind, independently of Requirements; nothing here links
        /// a sub-requirement to its parent.
        /// </summary>
        public SubRequirementCollection SubRequirements
        {
            get
            {
                return _SubRequirements;
            }
        }

        public UsecaseCollection Usecases
        {
            get
            {
                return _Usecases;
            }
        }

        #endregion

        #region DATA_MEMBERS

        #region Private

        /// <summary>
        /// Tree the collections were read from; after construction the collections do not query it
        /// again.
        /// </summary>
        private SpriteTreeView treeView;
        private ArrayList[] factorySettingsData;
        private ArrayList templateSettingsData;
        private ArrayList projectInfo;
        /// <summary>
        /// Set only by the longer constructor and returned as is by ExecutorSettings.
        /// </summary>
        private ArrayList executorSettingsData;

        #endregion

        /// <summary>
        /// Holds one DalrorenFileInterface per container sprite from getAllFiles, filled only by
        /// the longer constructor.
        /// </summary>
        private DalrorenFileCollection files;
        
        //Product Related Dictionaries
        private ActorCollection _Actors;

        /// <summary>
        /// Each item pairs artifact data with grid data, unlike the other kinds, which wrap
        /// artifactData alone.
        /// </summary>
        private ConceptCollection _Concepts;

        private ConceptDetailsCollection _ConceptDetailss;

        private RequirementCollection _Requirements;

        private SubRequirementCollection _SubRequirements;

        private UsecaseCollection _Usecases;
        
        #endregion
    }
}
