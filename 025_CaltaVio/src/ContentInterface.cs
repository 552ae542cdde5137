/*
 * Wraps one Content relation's sprite data, and optionally an artifact seen from it, so callers
 * can read the relation's Rank, its property table and its destination as a typed artifact
 * interface. IsSource and IsDestination compare the held artifact with the relation's ends through
 * data slot 0.
 */
using System;
using SpritesLibrary;
using FactoriesCommon;
using System.Data;
namespace CaltaVio
{
    public class ContentInterface : IFactoryInterface
    {
        private ArtifactRelationSpriteData relationData;
        private ArtifactSpriteData artifactData;

        public ContentInterface(
            ArtifactRelationSpriteData relationData,
            ArtifactSpriteData artifactData)
        {
            this.relationData = relationData;
            this.artifactData = artifactData;
        }
        /// <summary>
        /// Leaves artifactData null, so IsSource and IsDestination need the two-argument
        /// constructor.
        /// </summary>
        public ContentInterface(ArtifactRelationSpriteData relationData)
        {
            this.relationData = relationData;
        }
        public int Rank
        {
            get
            {

                // Unboxing cast: data[0] must hold a boxed int, or InvalidCastException is thrown.
                return (int)this.relationData.data[0];
            }
        }
        public string RelationType
        {
            get
            {
                return "Content";
            }
        }
        public bool IsSource
        {
            get
            {
                // Ends are matched by comparing data slot 0 on each side with ==, not by comparing
                // the artifact objects themselves.
                if (this.artifactData.data[0] == this.relationData.sourceArtifactData.data[0])
                    return true;
                return false;
            }
        }
        public bool IsDestination
        {
            get
            {
                if (this.artifactData.data[0] == this.relationData.destinationArtifactData.data[0])
                    return true;
                return false;
            }
        }
        public IFactoryArtifactInterface DestinationArtifact
        {
            get
            {

                IFactoryArtifactInterface factoryArtifact = null;
                // Builds a fresh interface object of the matching type on each read. A destination
                // type not listed here leaves the result null.
                switch (this.relationData.destinationArtifactData.artifact.Type)
                {

                    case "Page":
                        factoryArtifact = new PageInterface(this.relationData.destinationArtifactData);
                        break;
                    case "HeadLine":
                        factoryArtifact = new HeadLineInterface(this.relationData.destinationArtifactData);
                        break;
                    case "ImageView":
                        factoryArtifact = new ImageViewInterface(this.relationData.destinationArtifactData);
                        break;
                    case "AudioView":
                        factoryArtifact = new AudioViewInterface(this.relationData.destinationArtifactData);
                        break;
                    case "TextView":
                        factoryArtifact = new TextViewInterface(this.relationData.destinationArtifactData);
                        break;
                    case "VideoView":
                        factoryArtifact = new VideoViewInterface(this.relationData.destinationArtifactData);
                        break;
                    case "FlashView":
                        factoryArtifact = new FlashViewInterface(this.relationData.destinationArtifactData);
                        break;
                }

                return factoryArtifact;
            }
        }
        public DataTable ContentProps
        {
            get
            {
                // Returns the relation type's property definitions, which for Content is the
                // single Rank row. These are not the per-relation values that Rank reads from
                // data.
                return this.relationData.relation.relationProps;
            }
        }
    }//end of class ContentInterface

}
