/*
 * Backs the list with CollectionBase and casts each entry to DalrorenFileInterface when it is read
 * by index.
 */
using System;
using SpritesLibrary;
using System.Collections;
namespace CaltaVio
{
	/// <summary>
	/// Holds DalrorenFileInterface items in insertion order; duplicates are accepted.
	/// </summary>
	public class DalrorenFileCollection:CollectionBase 
	{
		public DalrorenFileCollection() 
		{
		}
		public void Add(DalrorenFileInterface file)
		{
			List.Add(file);
		}
		public void Remove(int index)
		{
		}
		public DalrorenFileInterface this[int index]  
		{
			get  
			{
				return((DalrorenFileInterface)List[index]);
			}
		}
		public bool Contains(DalrorenFileInterface file)
		{
			int i=0;
			while(i<Count)
			{
				// Membership follows the stored file's Equals, checked front to back until the
				// first match. An empty collection returns false.
				if(this[i].Equals(file))
					return true;
				i++;
			}
			return false;
		}
	}
}
