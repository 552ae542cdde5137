/*
 * Collects, for a whole project tree, typed wrapper collections over every artifact kind, together
 * with the settings arrays and project details handed in by the caller. Both constructors ask the
 * tree view for all artifacts of each type name and wrap each one in that type's interface class.
 * The six-argument constructor also builds one DalrorenFileInterface per file container. That
 * gives per-file views that include Content relations, which this class does not collect on its
 * own. Everything is captured once at construction and then served through getters.
 */
using SpritesLibrary;
using SpritesLibrary.DrawingSurfaceControl;
using FactoriesCommon;

namespace CaltaVio
{
    public class SystemDic
    {
        /// <summary>
        /// Source of all artifacts and files; the shown code reads it only during construction.
        /// </summary>
        private SpriteTreeView treeView;
        /// <summary>
        /// An array of lists, passed through as given by FactorySettings.
        /// </summary>
        private System.Collections.ArrayList[] factorySettingsData;
        private System.Collections.ArrayList templateSettingsData;
        /// <summary>
        /// Read by position: slot 0 is the project path, slot 1 the resources path and slot 2 the
        /// project name, as the getters below read them.
        /// </summary>
        private System.Collections.ArrayList projectInfo;
        private System.Collections.ArrayList executorSettingsData;
        /// <summary>
        /// Set only by the six-argument constructor.
        /// </summary>
        private DalrorenFileCollection files;
        /// <summary>
        /// These nine collection fields match DalrorenFileInterface's but span the whole tree;
        /// there is no Content field.
        /// </summary>
        private AudioViewCollection _AudioViews;
        private FlashViewCollection _FlashViews;
        private HeadLineCollection _HeadLines;
        private ImageViewCollection _ImageViews;
        private LinkCollection _Links;
        private MenuCollection _Menus;
        private PageCollection _Pages;
        private TextViewCollection _TextViews;
        private VideoViewCollection _VideoViews;
        /// <summary>
        /// This constructor leaves files, projectInfo and executorSettingsData unset, so
        /// DalrorenFiles, ExecutorSettings and the path and name properties have no data behind them.
        /// Templates that need these rely on the six-argument constructor.
        /// </summary>
        public SystemDic(
			SpriteTreeView treeView, 
			System.Collections.ArrayList[] factorySettingsData,
			System.Collections.ArrayList templateSettingsData,
			ProgressForms.ProgressFrm2 progreesFrm)
		{
			// Collections are filled in a fixed type order. Each one is created even when the tree
			// has none of that type, so the getters return empty collections rather than null.
			this.treeView=treeView;
			this.factorySettingsData=factorySettingsData;
			this.templateSettingsData=templateSettingsData;
            this._AudioViews = new AudioViewCollection();
            AudioViewInterface AudioViewsTmp;
            // Each element returned for the type name is treated as an ArtifactSprite, and only
            // its artifactData is kept, inside a new wrapper.
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("AudioView"))
            {
                AudioViewsTmp = new AudioViewInterface(sp.artifactData);
                this._AudioViews.Add(AudioViewsTmp);
            }

            this._FlashViews = new FlashViewCollection();
            FlashViewInterface FlashViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("FlashView"))
            {
                FlashViewsTmp = new FlashViewInterface(sp.artifactData);
                this._FlashViews.Add(FlashViewsTmp);
            }

            this._HeadLines = new HeadLineCollection();
            HeadLineInterface HeadLinesTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("HeadLine"))
            {
                HeadLinesTmp = new HeadLineInterface(sp.artifactData);
                this._HeadLines.Add(HeadLinesTmp);
            }

            this._ImageViews = new ImageViewCollection();
            ImageViewInterface ImageViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("ImageView"))
            {
                ImageViewsTmp = new ImageViewInterface(sp.artifactData);
                this._ImageViews.Add(ImageViewsTmp);
            }

            this._Links = new LinkCollection();
            LinkInterface LinksTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Link"))
            {
                LinksTmp = new LinkInterface(sp.artifactData);
                this._Links.Add(LinksTmp);
            }

            this._Menus = new MenuCollection();
            MenuInterface MenusTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Menu"))
            {
                MenusTmp = new MenuInterface(sp.artifactData);
                this._Menus.Add(MenusTmp);
            }

            this._Pages = new PageCollection();
            PageInterface PagesTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Page"))
            {
                PagesTmp = new PageInterface(sp.artifactData);
                this._Pages.Add(PagesTmp);
            }

            this._TextViews = new TextViewCollection();
            TextViewInterface TextViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("TextView"))
            {
                TextViewsTmp = new TextViewInterface(sp.artifactData);
                this._TextViews.Add(TextViewsTmp);
            }

            this._VideoViews = new VideoViewCollection();
            VideoViewInterface VideoViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("VideoView"))
            {
                VideoViewsTmp = new VideoViewInterface(sp.artifactData);
                this._VideoViews.Add(VideoViewsTmp);
            }
				
        }
        /// <summary>
        /// Stores project details and executor settings, then wraps each container returned by
        /// getAllFiles in a DalrorenFileInterface before filling the tree-wide collections.
        /// </summary>
        public SystemDic(
            SpriteTreeView treeView,
            System.Collections.ArrayList[] factorySettingsData,
            System.Collections.ArrayList templateSettingsData,
            ProgressForms.ProgressFrm2 progreesFrm,
            System.Collections.ArrayList projectinfo,
            System.Collections.ArrayList executorSettingsData)
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            this.templateSettingsData = templateSettingsData;
            this.projectInfo = projectinfo;
            this.executorSettingsData = executorSettingsData;

            // Each DalrorenFileInterface scans its own container's sprites in its constructor, ten
            // passes per file, so this loop's cost grows with both file count and sprite count.
            this.files = new DalrorenFileCollection();
            DalrorenFileInterface fileTemp;
            foreach (ContainerSprite file in this.treeView.getAllFiles())
            {
                fileTemp = new DalrorenFileInterface(file);
                this.files.Add(fileTemp);
            }

            // From here on the body repeats the four-argument constructor's artifact loops step by
            // step, so a change to one set of loops has to be mirrored in the other.
            this._AudioViews = new AudioViewCollection();
            AudioViewInterface AudioViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("AudioView"))
            {
                AudioViewsTmp = new AudioViewInterface(sp.artifactData);
                this._AudioViews.Add(AudioViewsTmp);
            }

            this._FlashViews = new FlashViewCollection();
            FlashViewInterface FlashViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("FlashView"))
            {
                FlashViewsTmp = new FlashViewInterface(sp.artifactData);
                this._FlashViews.Add(FlashViewsTmp);
            }

            this._HeadLines = new HeadLineCollection();
            HeadLineInterface HeadLinesTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("HeadLine"))
            {
                HeadLinesTmp = new HeadLineInterface(sp.artifactData);
                this._HeadLines.Add(HeadLinesTmp);
            }

            this._ImageViews = new ImageViewCollection();
            ImageViewInterface ImageViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("ImageView"))
            {
                ImageViewsTmp = new ImageViewInterface(sp.artifactData);
                this._ImageViews.Add(ImageViewsTmp);
            }

            this._Links = new LinkCollection();
            LinkInterface LinksTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Link"))
            {
                LinksTmp = new LinkInterface(sp.artifactData);
                this._Links.Add(LinksTmp);
            }

            this._Menus = new MenuCollection();
            MenuInterface MenusTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Menu"))
            {
                MenusTmp = new MenuInterface(sp.artifactData);
                this._Menus.Add(MenusTmp);
            }

            this._Pages = new PageCollection();
            PageInterface PagesTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("Page"))
            {
                PagesTmp = new PageInterface(sp.artifactData);
                this._Pages.Add(PagesTmp);
            }

            this._TextViews = new TextViewCollection();
            TextViewInterface TextViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("TextView"))
            {
                TextViewsTmp = new TextViewInterface(sp.artifactData);
                this._TextViews.Add(TextViewsTmp);
            }

            this._VideoViews = new VideoViewCollection();
            VideoViewInterface VideoViewsTmp;
            foreach (ArtifactSprite sp in this.treeView.getAllArtifacts("VideoView"))
            {
                VideoViewsTmp = new VideoViewInterface(sp.artifactData);
                this._VideoViews.Add(VideoViewsTmp);
            }

        }
        /// <summary>
        /// The settings getters hand back the caller's own list objects, so edits made through them
        /// change what the caller passed in.
        /// </summary>
        public System.Collections.ArrayList TemplateSettings
        {
            get
            {
                return this.templateSettingsData;
            }
        }
        public System.Collections.ArrayList[] FactorySettings
        {
            get
            {
                return this.factorySettingsData;
            }
        }
        public System.Collections.ArrayList ExecutorSettings
        {
            get
            {
                return this.executorSettingsData;
            }
        }
        /// <summary>
        /// Builds a new FactoryInfo with Name "CML" on every read, so changes to the returned
        /// object are not kept between calls.
        /// </summary>
        public FactoryInfo Factory
        {
            get
            {
                FactoryInfo factoryInfo = new FactoryInfo();
                factoryInfo.Name = "CML";
                return factoryInfo;
            }
        }
        /// <summary>
        /// Reads slot 1 of projectInfo as text. With fewer than two entries the ArrayList indexer
        /// throws ArgumentOutOfRangeException, and a null entry throws NullReferenceException on
        /// ToString.
        /// </summary>
        public string ResourcesPath
        {
            get
            {
                return this.projectInfo[1].ToString();
            }
        }
        /// <summary>
        /// Slot 0 of projectInfo, with the same failure cases as ResourcesPath.
        /// </summary>
        public string ProjectPath
        {
            get
            {
                return this.projectInfo[0].ToString();
            }
        }
        /// <summary>
        /// Slot 2, so projectInfo needs at least three entries for all three getters to work.
        /// </summary>
        public string ProjectName
        {
            get
            {
                return this.projectInfo[2].ToString();
            }
        }
        /// <summary>
        /// Each file entry carries its own Contents collection; this class has no tree-wide Content
        /// collection.
        /// </summary>
        public DalrorenFileCollection DalrorenFiles
        {
            get
            {
                return this.files;
            }
        }
        /// <summary>
        /// The artifact getters return the stored collections, built once at construction, so
        /// artifacts added to the tree afterwards show up only in a new SystemDic.
        /// </summary>
        public AudioViewCollection AudioViews
        {
            get
            {
                return this._AudioViews;
            }
        }
        public FlashViewCollection FlashViews
        {
            get
            {
                return this._FlashViews;
            }
        }
        public HeadLineCollection HeadLines
        {
            get
            {
                return this._HeadLines;
            }
        }
        public ImageViewCollection ImageViews
        {
            get
            {
                return this._ImageViews;
            }
        }
        public LinkCollection Links
        {
            get
            {
                return this._Links;
            }
        }
        public MenuCollection Menus
        {
            get
            {
                return this._Menus;
            }
        }
        public PageCollection Pages
        {
            get
            {
                return this._Pages;
            }
        }
        public TextViewCollection TextViews
        {
            get
            {
                return this._TextViews;
            }
        }
        public VideoViewCollection VideoViews
        {
            get
            {
                return this._VideoViews;
            }
        }
    }
}
