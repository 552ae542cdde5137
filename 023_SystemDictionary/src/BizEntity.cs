/*
 * Holds the in-memory description of one business entity. The constructor fills only its identity
 * values: id, name, the hasInstances value and GUID. The collections, the main field and the
 * instances table stay null until a caller assigns them through the setters. No property validates
 * or copies what it receives, so the entity shares whatever collections and DataTable it is
 * handed. The interface at the end declares the single method that yields a complete SystemDic.
 */
using System.Data;
using ProgressForms;
using System.Windows.Forms;

namespace SystemDictionary
{
    public class BizEntity
    {
        private long id;
        private string name;
        /// <summary>
        /// Kept as an int and stored exactly as passed; nothing here limits it to particular
        /// values.
        /// </summary>
        private int hasInstances;
        private BizFieldsCollection bizFields;
        private BizField mainField;
        private ViewsCollection views;
        private SourceLinksCollection sourceLinks;
        private DestinationLinksCollection destinationLinks;
        System.Data.DataTable instancesDataTable;
        private VariantsCollection variants;
        private string guid;

        /// <summary>
        /// Only these four values are set here; Fields, MainField, the links, Views, Variants and
        /// Instances start as null, so callers must assign them before reading through them.
        /// </summary>
        public BizEntity(long id, string name, int hasInstances, string guid)
        {
            this.id = id;
            this.name = name;
            this.hasInstances = hasInstances;
            this.guid = guid;
        }
        public BizFieldsCollection Fields {
            get {
                return bizFields;
            }
            set {
                bizFields = value;
            }
        }
        public long ID {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        public string GUID {
            get {
                return guid;
            }
            set {
                guid = value;
            }
        }
        public int HasInstances {
            get {
                return hasInstances;
            }
            set {
                hasInstances = value;
            }
        }
        public BizField MainField {
            get {
                return mainField;
            }
            set {
                mainField = value;
            }
        }
        public SourceLinksCollection SourceLinks {
            get {
                return sourceLinks;
            }
            set {
                sourceLinks = value;
            }
        }
        public DestinationLinksCollection DestinationLinks {
            get {
                return destinationLinks;
            }
            set {
                destinationLinks = value;
            }
        }
        public ViewsCollection Views {
            get {
                return views;
            }
            set {
                views = value;
            }
        }
        public VariantsCollection Variants {
            get {
                return variants;
            }
            set {
                variants = value;
            }
        }
        /// <summary>
        /// Returns the table object itself, so rows changed through this property change the
        /// entity's own data.
        /// </summary>
        public System.Data.DataTable Instances {
            get {
                return instancesDataTable;
            }
            set {
                instancesDataTable = value;
            }
        }
    }

    public interface ISystemDicReader
    {
        /// <summary>
        /// The only member; each implementation decides where the data comes from and how the
        /// returned dictionary is assembled.
        /// </summary>
        SystemDic SysDicHierarchyBuilder();
    }
}
