/*
 * Immutable pair of an ID and a source field name, the latter exposed as SourceFieldName; both are
 * set only through the constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for LinkPoint.
	/// </summary>
	public class LinkPoint
	{
		public LinkPoint(long id, string sourceName)
		{
			this.id = id;
			this.sourceName = sourceName;
		}

		private long id;
		private string sourceName;

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string SourceFieldName
		{
			get 
			{ 
				return sourceName; 
			}
		}
	}
}
