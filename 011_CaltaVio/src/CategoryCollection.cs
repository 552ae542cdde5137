/*
 * Typed list of CategoryInterface items built on CollectionBase. The indexer casts each item on
 * read, and Contains scans the list in order, comparing with Equals.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	public class CategoryCollection : CollectionBase	
	{
	
		public CategoryCollection()
		{

		}
		public void Add (CategoryInterface category)
		{
			List.Add(category);
		}
		public void Remove (int index)
		{

		}
		public CategoryInterface this [int index]
		{
			get
			{
				return (CategoryInterface)List[index];
			}
		}
		public bool Contains (CategoryInterface category)
		{
			for(int i = 0; i < Count; i++)
			{
				if (this[i].Equals(category))
				{
					return true;
				}
			}
		
			return false;
		}
	
	}
}
