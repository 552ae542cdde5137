/*
 * Defines the artifact types of a web-page factory and the catalogue that describes them to the
 * host program. Each artifact class fills its inherited property table in its constructor and
 * chooses an icon file, an aggregation type and a scaling mode. FactorySystemDictionary lists the
 * same type names with image paths and a Views or Rules category, adds the Content relation,
 * builds setting objects by reflection and creates SystemDic instances. VideoViewInterface reads a
 * placed VideoView's stored values back by position and turns its Content relations into
 * ContentInterface objects.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using SpritesLibrary;
using FactoriesCommon;

using ProgressForms;
using System.Collections.Generic;

namespace CaltaVio
{
    # region Written Classes
    /// <summary>
    /// Read-only view over one placed VideoView sprite. Values come from artifactData. The Contents
    /// list is built once in the constructor and not refreshed afterwards, so relations added to
    /// the sprite later do not appear in it.
    /// </summary>
    public class VideoViewInterface : IFactoryArtifactInterface
    {
        /// <summary>
        /// Sprite data for this video view: its stored values (data), its relations and the
        /// artifact whose property table VideoViewProps returns.
        /// </summary>
        private ArtifactSpriteData artifactData;
        /// <summary>
        /// Grid data whose dataTable VideoViewUserProps returns; stays null when the one-argument
        /// constructor is used.
        /// </summary>
        private GridSpriteData aggArtifactData;

        /// <summary>
        /// One ContentInterface per relation of type "Content", in the order the relations are
        /// enumerated.
        /// </summary>
        private ContentCollection _Contents;

        /// <summary>
        /// Stores both data objects, then walks every relation and wraps only those typed
        /// "Content". For example, relations typed "Content", "Other" and "Content" give a
        /// collection of two items, in that order. No relations, or none of type "Content", leave
        /// the collection empty rather than null.
        /// </summary>
        public VideoViewInterface(ArtifactSpriteData artifactData, GridSpriteData aggArtifactData)
        {
            this.artifactData = artifactData;
            this.aggArtifactData = aggArtifactData;

            _Contents = new ContentCollection();
            ContentInterface newContent;
            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                // Ordinal, case-sensitive string equality, so "content" or "Content " does not
                // match. The text must equal the relation name registered in
                // FactorySystemDictionary.
                if (relation.Type == "Content")
                {
                    // Each ContentInterface receives the relation's own data plus the owning
                    // artifact's data, so every content item can reach its parent view.
                    newContent = new ContentInterface(relation.relationData, this.artifactData);
                    _Contents.Add(newContent);
                }
            }

        }
        /// <summary>
        /// Same Contents build as the two-argument constructor, but aggArtifactData is left null.
        /// After this constructor, reading VideoViewUserProps throws NullReferenceException because
        /// it dereferences that field.
        /// </summary>
        public VideoViewInterface(ArtifactSpriteData artifactData)
        {
            this.artifactData = artifactData;

            _Contents = new ContentCollection();
            ContentInterface newContent;
            foreach (ArtifactRelationSprite relation in this.artifactData.relations)
            {
                if (relation.Type == "Content")
                {
                    newContent = new ContentInterface(relation.relationData, this.artifactData);
                    _Contents.Add(newContent);
                }
            }
        }

        /// <summary>
        /// Position 0 of the stored data, which lines up with the Name row that VideoView adds
        /// first to its property table.
        /// </summary>
        public String Name
        {
            get
            {
                // The cast returns null for a null entry but throws InvalidCastException if the
                // entry is not a string; a data array shorter than three entries makes these
                // getters throw IndexOutOfRangeException.
                return (string)artifactData.data[0];
            }
        }
        /// <summary>
        /// A constant rather than a read from the artifact, matching VideoView.Type and the
        /// "VideoView" name in the factory dictionary.
        /// </summary>
        public String ArtifactType
        {
            get
            {
                return "VideoView";
            }
        }

        /// <summary>
        /// Position 1, which lines up with the second row VideoView adds, Title.
        /// </summary>
        public String Title
        {
            get
            {
                return (string)artifactData.data[1];
            }
        }

        /// <summary>
        /// Position 2, which lines up with the Video row, the media property whose allowed
        /// extensions are wmv, avi, dat and mpeg.
        /// </summary>
        public String Video
        {
            get
            {
                return (string)artifactData.data[2];
            }
        }
        /// <summary>
        /// Returns the artifact's property table itself, not a copy, so changes made through it
        /// reach the artifact.
        /// </summary>
        public DataTable VideoViewProps
        {
            get
            {
                return artifactData.artifact.artifactProps;
            }
        }

        /// <summary>
        /// Returns the grid's table itself; it throws when the instance came from the one-argument
        /// constructor.
        /// </summary>
        public DataTable VideoViewUserProps
        {
            get
            {
                return aggArtifactData.dataTable;
            }
        }
        /// <summary>
        /// The same collection instance on every call; callers that add to it change what later
        /// readers see.
        /// </summary>
        public ContentCollection Contents
        {
            get
            {
                return _Contents;
            }
        }

    }


    # endregion

    /// <summary>
    /// Artifact with Name, Title and a media property named Audio. It has no aggregation and no
    /// scaling, and GetAggregatedArtifact returns null to match AggregationType.None.
    /// </summary>
    [Serializable]
    public class AudioView : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "AudioView";
            }
        }

        /// <summary>
        /// Each artifact constructor follows the same pattern: icon path, aggregation and scaling,
        /// then property rows added in a fixed order. Each row has five columns: property name,
        /// value kind, a qualifier ("Ordinary", "cause" or a semicolon-separated extension list), a
        /// number, and a starting text.
        /// </summary>
        public AudioView()
        {
            // Uses the overridden Type, so the path ends in the type name; with a startup folder
            // C:\App this gives C:\App\Factories\WebFactory_1\Images\AudioView.emf. The folder
            // name equals what GetFactoryInformation returns.
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            // NewRow gives a detached row with the table's schema. It only becomes part of
            // artifactProps after Rows.Add, so each property needs both calls.
            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            // The starting text of the Name row repeats the type string.
            dataRow[4] = "AudioView";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Audio View";
            artifactProps.Rows.Add(dataRow);

            // For a Media property the third column holds the accepted file extensions, separated
            // by semicolons and without dots.
            dataRow = artifactProps.NewRow();
            dataRow[0] = "Audio";
            dataRow[1] = "Media";
            dataRow[2] = "mp3;wma;wav;rm;ram";
            dataRow[3] = "50";
            dataRow[4] = "";
            artifactProps.Rows.Add(dataRow);
        }


        /// <summary>
        /// Returns an empty string and does no checks of its own; every artifact class here has the
        /// same body.
        /// </summary>
        public override string IsCreationLegal()
        {
            return "";
        }
        /// <summary>
        /// Null, matching aggregationType None set in the constructor.
        /// </summary>
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            // Returns the field set in the constructor, here ScalingType.None.
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Same layout as AudioView, except the media row is named Flash and accepts only the swf
    /// extension.
    /// </summary>
    [Serializable]
    public class FlashView : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "FlashView";
            }
        }

        public FlashView()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "FlashView";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Flash View";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Flash";
            dataRow[1] = "Media";
            dataRow[2] = "swf";
            dataRow[3] = "50";
            dataRow[4] = "";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// The only artifact here with ScalingType.Scalable. It has five property rows: Name, Title,
    /// Description, Link and an Image row.
    /// </summary>
    [Serializable]
    public class HeadLine : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "HeadLine";
            }
        }

        public HeadLine()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.Scalable;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "HeadLine";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "HeadLine";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Description";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Write here your description";
            artifactProps.Rows.Add(dataRow);

            // The starting link text is "#".
            dataRow = artifactProps.NewRow();
            dataRow[0] = "Link";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "#";
            artifactProps.Rows.Add(dataRow);

            // Value kind Image rather than Media; the third column lists gif, png, jpg and jpeg.
            dataRow = artifactProps.NewRow();
            dataRow[0] = "Image";
            dataRow[1] = "Image";
            dataRow[2] = "gif;png;jpg;jpeg";
            dataRow[3] = "50";
            dataRow[4] = "";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Like HeadLine's Image row, but the extension list also accepts ico and bmp, and there are
    /// only three rows.
    /// </summary>
    [Serializable]
    public class ImageView : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "ImageView";
            }
        }

        public ImageView()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "ImageView";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Image View";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Image";
            dataRow[1] = "Image";
            dataRow[2] = "gif;jpg;jpeg;png;ico;bmp";
            dataRow[3] = "50";
            dataRow[4] = "";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Uses DisplayName and Url instead of Title. It has no scaling and no aggregation.
    /// </summary>
    [Serializable]
    public class Link : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "Link";
            }
        }

        public Link()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "Link";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "DisplayName";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Link";
            artifactProps.Rows.Add(dataRow);

            // The Url row starts as "#", the same starting text as HeadLine's Link row.
            dataRow = artifactProps.NewRow();
            dataRow[0] = "Url";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "#";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Same three rows as Link (Name, DisplayName, Url). It differs only in its type string and in
    /// using ScalableWithoutVertical scaling.
    /// </summary>
    [Serializable]
    public class Menu : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "Menu";
            }
        }

        public Menu()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.ScalableWithoutVertical;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "Menu";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "DisplayName";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Menu";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Url";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "#";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Rows are Name, Description and Backcolor. Backcolor is the only property of value kind Color
    /// in this factory.
    /// </summary>
    [Serializable]
    public class Page : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "Page";
            }
        }

        public Page()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "Page";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Description";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "My Page";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Backcolor";
            dataRow[1] = "Color";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            // The starting colour is stored as hex text in #RRGGBB form, not as a
            // System.Drawing.Color.
            dataRow[4] = "#F7A93C";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Name, Title and a Text row whose numeric column is 300 where the other text rows here use
    /// 50.
    /// </summary>
    [Serializable]
    public class TextView : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "TextView";
            }
        }

        public TextView()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "TextView";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Text View";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Text";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "300";
            dataRow[4] = "Write here your text";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// The artifact that VideoViewInterface reads. Its row order Name, Title, Video corresponds to
    /// data positions 0, 1 and 2 in that class.
    /// </summary>
    [Serializable]
    public class VideoView : FactoryArtifact
    {
        # region Written Code
        public override string Type
        {
            get
            {
                return "VideoView";
            }
        }

        public VideoView()
        {
            imageFileName = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\" + this.Type + ".emf";
            aggregationType = AggregationType.None;
            scalingType = ScalingType.None;

            DataRow dataRow = artifactProps.NewRow();

            dataRow[0] = "Name";
            dataRow[1] = "String";
            dataRow[2] = "Ordinary";
            dataRow[3] = "20";
            dataRow[4] = "VideoView";
            artifactProps.Rows.Add(dataRow);

            dataRow = artifactProps.NewRow();
            dataRow[0] = "Title";
            dataRow[1] = "String";
            dataRow[2] = "cause";
            dataRow[3] = "50";
            dataRow[4] = "Video View";
            artifactProps.Rows.Add(dataRow);

            // Media row; the third column lists wmv, avi, dat and mpeg.
            dataRow = artifactProps.NewRow();
            dataRow[0] = "Video";
            dataRow[1] = "Media";
            dataRow[2] = "wmv;avi;dat;mpeg";
            dataRow[3] = "50";
            dataRow[4] = "";
            artifactProps.Rows.Add(dataRow);
        }


        public override string IsCreationLegal()
        {
            return "";
        }
        public override FactoryArtifact GetAggregatedArtifact()
        {
            return null;
        }
        //Overiding Methods
        public override ScalingType GetScalingType()
        {
            return scalingType;
        }
        # endregion
    }

    /// <summary>
    /// Contains only an empty parameterless constructor.
    /// </summary>
    public class SA
    {
        public SA()
        {
        }
    }

    /// <summary>
    /// Name starts as an empty string, so it is never null unless a caller assigns null.
    /// </summary>
    public class FactoryInfo
    {
        public string Name = "";
        public FactoryInfo()
        {
        }
    }
    /// <summary>
    /// Describes this factory to the host: element names with icon and tree-image paths,
    /// categories, settings objects and SystemDic creation. All image paths are built from
    /// Application.StartupPath plus the WebFactory_1 images folder.
    /// </summary>
    public class FactorySystemDictionary
    {
        /// <summary>
        /// Exactly ten slots; the constructor fills indexes 0 to 9. A new element needs a larger
        /// array size as well as a new block below.
        /// </summary>
        SystemDictionaryElement[] sysDicElms = new SystemDictionaryElement[10];

        /// <summary>
        /// Fills the elements in place. Entries 0 to 8 are the nine artifact types, each put in
        /// Views or Rules. Entry 9 is the Content relation, the only one with isRelation true.
        /// </summary>
        public FactorySystemDictionary()
        {
            sysDicElms[0].name = "AudioView";
            sysDicElms[0].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\AudioView.gif";
            sysDicElms[0].isRelation = false;
            sysDicElms[0].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\AudioView_Tree.gif";
            sysDicElms[0].belongsTo = "Views";

            sysDicElms[1].name = "FlashView";
            sysDicElms[1].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\FlashView.gif";
            sysDicElms[1].isRelation = false;
            sysDicElms[1].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\FlashView_Tree.gif";
            sysDicElms[1].belongsTo = "Views";

            sysDicElms[2].name = "HeadLine";
            sysDicElms[2].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\HeadLine.gif";
            sysDicElms[2].isRelation = false;
            sysDicElms[2].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\HeadLine_Tree.gif";
            sysDicElms[2].belongsTo = "Views";

            sysDicElms[3].name = "ImageView";
            sysDicElms[3].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\ImageView.gif";
            sysDicElms[3].isRelation = false;
            sysDicElms[3].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\ImageView_Tree.gif";
            sysDicElms[3].belongsTo = "Views";

            sysDicElms[4].name = "Link";
            sysDicElms[4].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Link.gif";
            sysDicElms[4].isRelation = false;
            sysDicElms[4].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Link_Tree.gif";
            sysDicElms[4].belongsTo = "Rules";

            sysDicElms[5].name = "Menu";
            sysDicElms[5].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Menu.gif";
            sysDicElms[5].isRelation = false;
            sysDicElms[5].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Menu_Tree.gif";
            sysDicElms[5].belongsTo = "Rules";

            sysDicElms[6].name = "Page";
            sysDicElms[6].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Page.gif";
            sysDicElms[6].isRelation = false;
            sysDicElms[6].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Page_Tree.gif";
            sysDicElms[6].belongsTo = "Rules";

            sysDicElms[7].name = "TextView";
            sysDicElms[7].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\TextView.gif";
            sysDicElms[7].isRelation = false;
            sysDicElms[7].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\TextView_Tree.gif";
            sysDicElms[7].belongsTo = "Views";

            sysDicElms[8].name = "VideoView";
            sysDicElms[8].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\VideoView.gif";
            sysDicElms[8].isRelation = false;
            sysDicElms[8].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\VideoView_Tree.gif";
            sysDicElms[8].belongsTo = "Views";

            // The relation name "Content" is the Type string VideoViewInterface filters on when
            // collecting its contents.
            sysDicElms[9].name = "Content";
            sysDicElms[9].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Content.gif";
            sysDicElms[9].isRelation = true;
            sysDicElms[9].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Content_Tree.gif";
            sysDicElms[9].belongsTo = "Rules";

        }
        /// <summary>
        /// Returns the same folder name that every image path in this file contains.
        /// </summary>
        public string GetFactoryInformation()
        {
            return "WebFactory_1";
        }
        /// <summary>
        /// Returns the field itself, not a copy, so a caller writing into the array changes what
        /// later calls return.
        /// </summary>
        public SystemDictionaryElement[] GetFactoryElements()
        {
            return sysDicElms;
        }

        /// <summary>
        /// Builds a fresh nine-entry array on each call, so callers cannot alter the stored
        /// elements through it. The entries mirror indexes 0 to 8 of sysDicElms, but the Content
        /// relation is left out and belongsTo is never set.
        /// </summary>
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryArtifacts()
        {
            SystemDictionaryElement[] sysDicElementsagg = new SystemDictionaryElement[9];

            sysDicElementsagg[0].name = "AudioView";
            sysDicElementsagg[0].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\AudioView.gif";
            sysDicElementsagg[0].isRelation = false;
            sysDicElementsagg[0].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\AudioView_Tree.gif"; ;

            sysDicElementsagg[1].name = "FlashView";
            sysDicElementsagg[1].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\FlashView.gif";
            sysDicElementsagg[1].isRelation = false;
            sysDicElementsagg[1].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\FlashView_Tree.gif"; ;

            sysDicElementsagg[2].name = "HeadLine";
            sysDicElementsagg[2].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\HeadLine.gif";
            sysDicElementsagg[2].isRelation = false;
            sysDicElementsagg[2].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\HeadLine_Tree.gif"; ;

            sysDicElementsagg[3].name = "ImageView";
            sysDicElementsagg[3].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\ImageView.gif";
            sysDicElementsagg[3].isRelation = false;
            sysDicElementsagg[3].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\ImageView_Tree.gif"; ;

            sysDicElementsagg[4].name = "Link";
            sysDicElementsagg[4].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Link.gif";
            sysDicElementsagg[4].isRelation = false;
            sysDicElementsagg[4].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Link_Tree.gif"; ;

            sysDicElementsagg[5].name = "Menu";
            sysDicElementsagg[5].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Menu.gif";
            sysDicElementsagg[5].isRelation = false;
            sysDicElementsagg[5].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Menu_Tree.gif"; ;

            sysDicElementsagg[6].name = "Page";
            sysDicElementsagg[6].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Page.gif";
            sysDicElementsagg[6].isRelation = false;
            sysDicElementsagg[6].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\Page_Tree.gif"; ;

            sysDicElementsagg[7].name = "TextView";
            sysDicElementsagg[7].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\TextView.gif";
            sysDicElementsagg[7].isRelation = false;
            sysDicElementsagg[7].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\TextView_Tree.gif"; ;

            sysDicElementsagg[8].name = "VideoView";
            sysDicElementsagg[8].image = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\VideoView.gif";
            sysDicElementsagg[8].isRelation = false;
            sysDicElementsagg[8].treeImage = Application.StartupPath + "\\Factories\\WebFactory_1\\Images\\VideoView_Tree.gif"; ;

            return sysDicElementsagg;
        }

        /// <summary>
        /// For each of five type names, loads the type from this assembly, creates an instance with
        /// its parameterless constructor, and copies its settingDetails and Type into a new
        /// FactorySetting. The output order is Footer, Header, Menu, Navigator, View.
        /// </summary>
        public FactoriesCommon.FactorySetting[] GetFactorySettings()
        {
            FactorySetting[] settings = new FactorySetting[5];

            Type objType;
            object objInstance;

            // Assembly.GetType returns null for a name it cannot find, and
            // Activator.CreateInstance then throws ArgumentNullException. The cast below throws
            // InvalidCastException if the type does not derive from FactorySetting.
            objType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.FooterSettings");
            objInstance = Activator.CreateInstance(objType);
            settings[0] = new FactorySetting();
            // Only settingDetails and Type are carried over; the reflected instance is then
            // dropped.
            settings[0].settingDetails = ((FactorySetting)objInstance).settingDetails;
            settings[0].type = ((FactorySetting)objInstance).Type;

            objType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.HeaderSetting");
            objInstance = Activator.CreateInstance(objType);
            settings[1] = new FactorySetting();
            settings[1].settingDetails = ((FactorySetting)objInstance).settingDetails;
            settings[1].type = ((FactorySetting)objInstance).Type;

            objType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.MenuSettings");
            objInstance = Activator.CreateInstance(objType);
            settings[2] = new FactorySetting();
            settings[2].settingDetails = ((FactorySetting)objInstance).settingDetails;
            settings[2].type = ((FactorySetting)objInstance).Type;

            objType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.NavigatorSettings");
            objInstance = Activator.CreateInstance(objType);
            settings[3] = new FactorySetting();
            settings[3].settingDetails = ((FactorySetting)objInstance).settingDetails;
            settings[3].type = ((FactorySetting)objInstance).Type;

            objType = Assembly.GetAssembly(this.GetType()).GetType("CaltaVio.ViewSettings");
            objInstance = Activator.CreateInstance(objType);
            settings[4] = new FactorySetting();
            settings[4].settingDetails = ((FactorySetting)objInstance).settingDetails;
            settings[4].type = ((FactorySetting)objInstance).Type;


            return settings;
        }

        /// <summary>
        /// Returns an empty array, not null, so callers can loop over it without a null check.
        /// </summary>
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryDiagrams()
        {

            SystemDictionaryElement[] dic = new SystemDictionaryElement[0];
            return dic;
        }

        /// <summary>
        /// The two names here are the only values the constructor puts into belongsTo. An empty
        /// belongsTo marks them as top-level categories. Their image fields are never set.
        /// </summary>
        public FactoriesCommon.SystemDictionaryElement[] GetFactoryCategorys()
        {
            SystemDictionaryElement[] cats = new SystemDictionaryElement[2];
            
            cats[0].name = "Rules";
            cats[0].belongsTo = "";

            cats[1].name = "Views";
            cats[1].belongsTo = "";

            return cats;
        }
        /// <summary>
        /// Returns null whatever it is given; only the four- and six-argument overloads construct a
        /// SystemDic.
        /// </summary>
        public SystemDic GetSysDic(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            return null;
        }
        /// <summary>
        /// Passes every argument straight to the SystemDic constructor and returns a new instance
        /// on each call.
        /// </summary>
        public SystemDic GetSysDic(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
        {

            SystemDic sysDic = new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);

            return sysDic;
        }
        /// <summary>
        /// Same as the four-argument overload, with project information and executor settings also
        /// passed to SystemDic.
        /// </summary>
        public SystemDic GetSysDic(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingData)
        {

            SystemDic sysDic = new SystemDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingData);

            return sysDic;
        }

        /// <summary>
        /// Constant false.
        /// </summary>
        public bool isLicenseRequired()
        {
            return false;
        }
        /// <summary>
        /// Always returns the fixed text "Enable".
        /// </summary>
        public string TemplateCompilation()
        {
            return "Enable";
        }
    }

    /// <summary>
    /// Typed wrapper over CollectionBase holding DalrorenFileInterface items. Add accepts duplicates.
    /// </summary>
    public class DalrorenFileCollection : CollectionBase
    {
        public DalrorenFileCollection()
        {
        }

        /// <summary>
        /// Appends through CollectionBase.List, so null items and repeated items are both accepted.
        /// </summary>
        public void Add(DalrorenFileInterface file)
        {
            List.Add(file);
        }

        public void Remove(int index)
        {
        }

        /// <summary>
        /// Get-only indexer. An index outside 0 to Count-1 throws ArgumentOutOfRangeException from
        /// the underlying list.
        /// </summary>
        public DalrorenFileInterface this[int index]
        {
            get
            {
                return ((DalrorenFileInterface)(List[index]));
            }
        }
        public bool Contains(DalrorenFileInterface file)
        {
            // Linear scan using Equals, so matching follows whatever equality DalrorenFileInterface
            // defines. A null element stored in the list makes this throw NullReferenceException.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Equals(file))
                    return true;
            return false;
        }
    }
}
