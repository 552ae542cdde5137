/*
 * Describes a named variant with a condition, both fixed at construction, plus a settable
 * collection of fields and a settable collection of nested variants.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for Variant.
	/// </summary>
	public class Variant
	{
		private long id;
		private string name;
		private string condition;
		/// <summary>
		/// Both collections stay null until assigned; the constructor creates neither.
		/// </summary>
		private BizFieldsCollection fields;
		private VariantsCollection variants;
		
		//default constructor
		public Variant(long id, string name, string condition)
		{
			this.id = id;
			this.name = name;
            this.condition = condition;
		}

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}
		public string Name
		{
			get 
			{ 
				return name; 
			}
		}
		public string Condition
		{
			get 
			{ 
				return condition; 
			}
		}

		public BizFieldsCollection Fields
		{
			get 
			{ 
				return fields; 
			}
			set
			{
				fields = value; 
			}
		}

		public VariantsCollection Variants
		{
			get 
			{ 
				return variants; 
			}
			set
			{
				variants = value; 
			}
		}
	}
}
