/*
 * Holds Parameter objects in insertion order and finds them by position or by exact,
 * case-sensitive Name.
 */
using System.Collections;
using System.Windows.Forms;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for InputParametersCollection.
	/// </summary>
	public class InputParametersCollection : CollectionBase
	{
		public void Add(Parameter aParameter)
		{
			List.Add(aParameter);
		}

		public void Remove(int index)
		{
		}
		public Parameter this[int index]
		{
			get
			{
				return (Parameter)List[index];
			}
		}

		/// <summary>
		/// Yields null for an unknown name, where the integer indexer throws for an index out of
		/// range.
		/// </summary>
		public Parameter this[string name]
		{
			get
			{
				if (IndexOf(name) != -1)
				{
					return (Parameter)List[IndexOf(name)];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Linear scan in which the first parameter with the name wins.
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
