/*
 * Holds InvokeActivity objects in insertion order and looks them up by position or by Name.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for InvokeActivitiesCollection.
	/// </summary>
	public class InvokeActivitiesCollection :CollectionBase
	{
		public void Add(InvokeActivity aInvokeActivity)
		{
			List.Add(aInvokeActivity);
		}

		public void Remove(int index)
		{
		}

		public InvokeActivity this[int index]
		{
			get
			{
				return (InvokeActivity)List[index];
			}
		}

		/// <summary>
		/// Returns null for a missing name; an out-of-range integer index throws instead.
		/// </summary>
		public InvokeActivity this[string name]
		{
			get
			{
				if (IndexOf(name) != -1)
				{
					return (InvokeActivity)List[IndexOf(name)];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Exact, case-sensitive comparison on Name; returns -1 for an empty collection and the
		/// first hit when names repeat.
		/// </summary>
		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name == name)
				{
					return i;
				}
			}

			return -1;

		}
	}
}
