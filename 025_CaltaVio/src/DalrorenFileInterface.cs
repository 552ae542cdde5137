/*
 * Gathers, for one file container, typed wrapper collections over its artifacts and its Content
 * relations. The constructor walks the container's sprite list once per artifact type. It wraps
 * each match in that type's interface class and adds it to that type's collection, then makes one
 * more pass for relation sprites whose type is Content. All collections are filled once here and
 * served through getters, so sprites added or removed later appear only in a new instance. Name is
 * the one member read from the container on each call.
 */
using System;
using SpritesLibrary;

namespace CaltaVio
{
    public class DalrorenFileInterface
    {
        /// <summary>
        /// The container whose sprites seeded the collections; it is kept so Name reflects the
        /// container's current name.
        /// </summary>
        private ContainerSprite containerData;
        private AudioViewCollection _AudioViews;
        private FlashViewCollection _FlashViews;
        private HeadLineCollection _HeadLines;
        private ImageViewCollection _ImageViews;
        private LinkCollection _Links;
        private MenuCollection _Menus;
        private PageCollection _Pages;
        private TextViewCollection _TextViews;
        private VideoViewCollection _VideoViews;
        private ContentCollection _Contents;
        /// <summary>
        /// Each pass keeps the order of containerData.sprites, so collection order follows sprite
        /// order. A container with no sprites of a type yields an empty collection, not null.
        /// </summary>
        public DalrorenFileInterface(ContainerSprite containerData)
        {
            this.containerData = containerData;
            this._AudioViews = new AudioViewCollection();
            AudioViewInterface AudioViewsTmp;
            // The type test compares the exact runtime type name, so a sprite of a class derived
            // from ArtifactSprite is skipped even though the cast would succeed.
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "AudioView")
                    {
                        // Artifact types are matched with string ==, which is ordinal and
                        // case-sensitive; an artifact typed "audioView" would land in no
                        // collection.
                        AudioViewsTmp = new AudioViewInterface(((ArtifactSprite)sp).artifactData);
                        this._AudioViews.Add(AudioViewsTmp);
                    }

            this._FlashViews = new FlashViewCollection();
            FlashViewInterface FlashViewsTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "FlashView")
                    {
                        FlashViewsTmp = new FlashViewInterface(((ArtifactSprite)sp).artifactData);
                        this._FlashViews.Add(FlashViewsTmp);
                    }

            this._HeadLines = new HeadLineCollection();
            HeadLineInterface HeadLinesTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "HeadLine")
                    {
                        HeadLinesTmp = new HeadLineInterface(((ArtifactSprite)sp).artifactData);
                        this._HeadLines.Add(HeadLinesTmp);
                    }

            this._ImageViews = new ImageViewCollection();
            ImageViewInterface ImageViewsTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "ImageView")
                    {
                        ImageViewsTmp = new ImageViewInterface(((ArtifactSprite)sp).artifactData);
                        this._ImageViews.Add(ImageViewsTmp);
                    }

            // Link and Menu artifacts are collected here even though a Content relation never
            // targets them.
            this._Links = new LinkCollection();
            LinkInterface LinksTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "Link")
                    {
                        LinksTmp = new LinkInterface(((ArtifactSprite)sp).artifactData);
                        this._Links.Add(LinksTmp);
                    }

            this._Menus = new MenuCollection();
            MenuInterface MenusTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "Menu")
                    {
                        MenusTmp = new MenuInterface(((ArtifactSprite)sp).artifactData);
                        this._Menus.Add(MenusTmp);
                    }

            this._Pages = new PageCollection();
            PageInterface PagesTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "Page")
                    {
                        PagesTmp = new PageInterface(((ArtifactSprite)sp).artifactData);
                        this._Pages.Add(PagesTmp);
                    }

            this._TextViews = new TextViewCollection();
            TextViewInterface TextViewsTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "TextView")
                    {
                        TextViewsTmp = new TextViewInterface(((ArtifactSprite)sp).artifactData);
                        this._TextViews.Add(TextViewsTmp);
                    }

            this._VideoViews = new VideoViewCollection();
            VideoViewInterface VideoViewsTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
                    if (((ArtifactSprite)sp).artifactData.artifact.Type == "VideoView")
                    {
                        VideoViewsTmp = new VideoViewInterface(((ArtifactSprite)sp).artifactData);
                        this._VideoViews.Add(VideoViewsTmp);
                    }

            // Content relations come from relation sprites, not artifact sprites. The test
            // switches to the exact name SpritesLibrary.ArtifactRelationSprite and reads the
            // sprite's own Type rather than an artifact's.
            this._Contents = new ContentCollection();
            ContentInterface ContentsTmp;
            foreach (Sprite sp in this.containerData.sprites)
                if (sp.GetType().ToString().Equals("SpritesLibrary.ArtifactRelationSprite"))
                    if (((ArtifactRelationSprite)sp).Type == "Content")
                    {
                        // Uses the one-argument ContentInterface constructor, so these wrappers
                        // hold no artifact and their IsSource and IsDestination cannot be used.
                        ContentsTmp = new ContentInterface(((ArtifactRelationSprite)sp).relationData);
                        this._Contents.Add(ContentsTmp);
                    }

        }
        /// <summary>
        /// Read from the container on each call, unlike the collections, which hold what was found
        /// at construction.
        /// </summary>
        public string Name
        {
            get
            {
                return this.containerData.Name;
            }
        }
        /// <summary>
        /// Each getter returns the stored collection object itself, so changes a caller makes to it
        /// are seen by every later caller of this instance.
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
        /// <summary>
        /// Content wrappers are in sprite order. Calling SortByRank on the returned collection
        /// reorders this instance's stored collection in place, because the same object is returned
        /// each time.
        /// </summary>
        public ContentCollection Contents
        {
            get
            {
                return this._Contents;
            }
        }
    }
}
