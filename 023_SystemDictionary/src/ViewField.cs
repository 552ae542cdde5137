/*
 * Describes one field as it appears in a view. It holds the owning view, the name and display
 * name, storage type and size, relation details, class, formula, state, the related view, the
 * default value and variants. The longer constructor also records the related entity and related
 * variant, which the shorter one leaves null. Name, display name, ID, type, size and relation
 * flags can be changed later, while the remaining references have only getters.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ViewField.
	/// </summary>
	public class ViewField
	{
		/// <summary>
		/// Stores every argument as given with no checks, including relatedView, so nulls pass
		/// through unchanged.
		/// </summary>
		public ViewField(View view, long id, string name, string displayname, string datatype, 
						long size, bool relational, string relationtype, 
			BizEntity bizEntity, BizEntity relatedBizEntity, string fieldClass, string fieldFormula, string fieldState, 
		View relatedView, string defaultValue, Variant variant, Variant relatedVariant)
		{
			this.view = view;
			this.id = id;
			this.name = name;
			this.displayname = displayname;
			this.datatype = datatype;
			this.size = size;
			this.relational = relational;
			this.relationtype = relationtype;
			this.bizEntity =  bizEntity;
			this.relatedBizEntity = relatedBizEntity;
			this.fieldClass = fieldClass;
			this.fieldFormula = fieldFormula;
			this.fieldState = fieldState;
			this.relatedView = relatedView;
			this.defaultValue = defaultValue;
			this.variant = variant;
			this.relatedVariant = relatedVariant;
		}

		/// <summary>
		/// Leaves relatedBizEntity and relatedVariant null, so RelatedBizEntity and RelatedVariant
		/// return null for fields built this way.
		/// </summary>
		public ViewField(View view, long id, string name, string displayname, string datatype, 
			long size, bool relational, string relationtype, 
			BizEntity bizEntity, string fieldClass, string fieldFormula, string fieldState, 
			View relatedView, string defaultValue, Variant variant)
		{
			this.view = view;
			this.id = id;
			this.name = name;
			this.displayname = displayname;
			this.datatype = datatype;
			this.size = size;
			this.relational = relational;
			this.relationtype = relationtype;
			this.bizEntity =  bizEntity;
			this.fieldClass = fieldClass;
			this.fieldFormula = fieldFormula;
			this.fieldState = fieldState;
			this.relatedView = relatedView;
			this.defaultValue = defaultValue;
			this.variant = variant;
		}

		private long id;
		private string name;
		private string displayname;
		private string datatype;
		private long size;
		/// <summary>
		/// As on BizField, this flag, relationtype and relatedBizEntity are set independently, and
		/// nothing here keeps them consistent.
		/// </summary>
		private bool relational;
		private string relationtype;
		private BizEntity bizEntity;
		private BizEntity relatedBizEntity;
		private View view;
		private string fieldClass;
		/// <summary>
		/// Formula and state are kept as raw strings; this class does not evaluate them.
		/// </summary>
		private string fieldFormula;
		/// <summary>
		/// Set only by the constructors and independent of relatedBizEntity, so either one can be
		/// present without the other.
		/// </summary>
		private View relatedView;
		private string fieldState;
		private string defaultValue;
		private Variant variant;
		private Variant relatedVariant;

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

		public string DisplayName
		{
			set 
			{ 
				displayname = value; 
			}
			get 
			{ 
				return displayname; 
			}
		}

		public long ID
		{
			set 
			{ 
				id= value; 
			}
			get 
			{ 
				return id; 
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

		public string FieldFormula
		{			
			get 
			{ 
				return fieldFormula; 
			}
		}

		public string FieldState
		{			
			get 
			{ 
				return fieldState; 
			}
		}

		public View RelatedView
		{			
			get 
			{ 
				return relatedView; 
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
	}
}
