using System;
using System.Collections;

namespace SpritesLibrary
{
	/// <summary>
	/// A named list of strings: the outputs of an invoke or while step (Table.Field) or the
	/// variables it declares. name is the step's name, so an item is reached as Rets.name.item.
	/// </summary>
	[Serializable]
	public class stringsCollection : CollectionBase
	{
		public string name = "";

		public stringsCollection()
		{
		}

		public stringsCollection(string name)
		{
			this.name = name;
		}

		public string this[int index]
		{
			get { return (string)List[index]; }
			set { List[index] = value; }
		}

		public int Add(string item)
		{
			return List.Add(item);
		}

		public void Remove(string item)
		{
			if (List.Contains(item))
				List.Remove(item);
		}

		public bool contains(string item)
		{
			return List.Contains(item);
		}
	}
}
