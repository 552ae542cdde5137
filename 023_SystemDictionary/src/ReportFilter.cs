/*
 * Immutable description of one report filter: the entity and field it applies to (given by name),
 * a display name and a parameter, all set by the constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for ReportFilter.
	/// </summary>
	public class ReportFilter
	{
		public ReportFilter(long id, string bizEntity, string bizField, string displayName, string parameter)
		{
			this.id = id;
			this.bizEntity = bizEntity;
			this.bizField = bizField;
			this.displayName = displayName;
			this.parameter = parameter;
		}

		private long id;
		/// <summary>
		/// Entity and field are held as names, not as BizEntity or BizField objects, so they must
		/// be resolved elsewhere.
		/// </summary>
		private string bizEntity;
		private string bizField;
		private string displayName;
		private string parameter;

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string BizEntity
		{
			get 
			{ 
				return bizEntity; 
			}
		}

		public string BizField
		{
			get 
			{ 
				return bizField; 
			}
		}

		public string DisplayName
		{
			get 
			{ 
				return displayName; 
			}
		}

		public string Parameter
		{
			get 
			{ 
				return parameter; 
			}
		}
	}
}
