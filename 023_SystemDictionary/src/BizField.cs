/*
 * Carries one field definition of a business entity: its storage type and size, whether and how it
 * relates to another entity, its class, default value, variant, description and GUID. Two
 * constructors fill it. The longer one also records the related entity and related variant, which
 * the shorter one leaves null. Identity, naming, type, size, relation flags, main marker and
 * description can be changed after construction, while the entity, related entity, class, default
 * value and variant references are read-only.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for BizField.
	/// </summary>
	public class BizField
	{
		/// <summary>
		/// Full constructor for a field that points at another entity; arguments are stored as
		/// given with no checks, so nulls pass through.
		/// </summary>
		public BizField(long id, string name, string datatype, 
			long size, bool relational, string relationtype, int ismain,
			BizEntity bizEntity, BizEntity relatedBizEntity, string fieldClass, string defaultValue, Variant variant, Variant relatedVariant, string desc, string guid)
        {
            this.id = id;
			this.name = name;
			this.datatype = datatype;
			this.size = size;
			this.relational = relational;
			this.relationtype = relationtype;
			this.ismain = ismain;
			this.bizEntity =  bizEntity;
			this.relatedBizEntity = relatedBizEntity;
			this.fieldClass = fieldClass;
			this.defaultValue = defaultValue;
			this.variant = variant;
			this.relatedVariant = relatedVariant;
			this.description = desc;
			this.guid= guid;
		}

		/// <summary>
		/// Leaves relatedBizEntity and relatedVariant null, so RelatedBizEntity and RelatedVariant
		/// return null for fields built this way.
		/// </summary>
		public BizField(long id, string name, string datatype, 
			long size, bool relational, string relationtype, int ismain,
			BizEntity bizEntity, string fieldClass, string defaultValue, Variant variant, string desc, string guid)
        {
            this.id = id;
			this.name = name;
			this.datatype = datatype;
			this.size = size;
			this.relational = relational;
			this.relationtype = relationtype;
			this.ismain = ismain;
			this.bizEntity =  bizEntity;
			this.fieldClass = fieldClass;
			this.defaultValue = defaultValue;
			this.variant = variant;
			this.description = desc;
			this.guid= guid;
		}

        private long id;
        private string name;
        private string datatype;
        private long size;
        /// <summary>
        /// Nothing here ties this flag to relationtype or relatedBizEntity; whoever builds the
        /// field keeps the three in step.
        /// </summary>
        private bool relational;
		/// <summary>
		/// An int rather than a bool, so whatever number the caller passes is kept and returned
		/// unchanged by IsMain.
		/// </summary>
		private int ismain;
        private string relationtype;
        private BizEntity bizEntity;
        private BizEntity relatedBizEntity;
		private string fieldClass;
		private string defaultValue;
		private Variant variant;
		private Variant relatedVariant;
		private string description;
		private string guid;

        public long ID
        {
            set
            {
                id = value;
            }
            get
            {
                return id;
            }
        }

        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }

		public string GUID
		{
			set
			{
				guid = value;
			}
			get
			{
				return guid;
			}
		}

        public string DataType
        {
            set
            {
                datatype = value;
            }
            get
            {
                return datatype;
            }
        }

        public long Size
        {
            set
            {
                size = value;
            }
            get
            {
                return size;
            }
        }

    	
        public bool IsRelational
        {
            set
            {
                relational = value;
            }
            get
            {
                return relational;
            }
        }

        public string RelationType
        {
            set
            {
                relationtype = value;
            }
            get
            {
                return relationtype;
            }
        }

		public int IsMain
		{
			set
			{
				ismain = value;
			}
			get
			{
				return ismain;
			}
		}

        /// <summary>
        /// No setter: the owning entity is fixed at construction, as are the values behind the
        /// getter-only properties that follow.
        /// </summary>
        public BizEntity FieldBizEntity
        {            
            get
            {
                return bizEntity;
            }
        }

        public BizEntity RelatedBizEntity
        {            
            get
            {
                return relatedBizEntity;
            }
        }

		public string FieldClass
		{			
			get
			{
				return fieldClass;
			}
		}

		public string DefaultValue
		{			
			get
			{
				return defaultValue;
			}
		}

		public Variant FieldVariant
		{			
			get
			{
				return variant;
			}
		}

		public Variant RelatedVariant
		{			
			get
			{
				return relatedVariant;
			}
		}

		public string Description
		{			
			set
			{
				description = value;
			}
			get
			{
				return description;
			}
		}
	}
}
