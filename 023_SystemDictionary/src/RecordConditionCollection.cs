/*
 * Holds RecordCondition objects in insertion order and finds them by position or by condition
 * text.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for RecordConditionCollection.
	/// </summary>
	public class RecordConditionCollection : CollectionBase
	{
		public RecordConditionCollection()
		{			
		}

		public void Add(RecordCondition aRecordCondition)
		{
			List.Add(aRecordCondition);
		}

		public RecordCondition this[int index]
		{
			get
			{
				return (RecordCondition)List[index];
			}
		}

		/// <summary>
		/// The string key is the ConditionText, matched exactly; null comes back when nothing
		/// matches.
		/// </summary>
		public RecordCondition this[string name]
		{
			get
			{
				if (IndexOf(name) != -1)
				{
					return (RecordCondition)List[IndexOf(name)];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns -1 on an empty collection and the first index when condition texts repeat.
		/// </summary>
		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].ConditionText == name)
				{
					return i;
				}
			}

			return -1;

		}
	}
}
