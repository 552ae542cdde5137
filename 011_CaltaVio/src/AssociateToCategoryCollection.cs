/*
 * Keeps AssociateToCategoryInterface items in a CollectionBase list: Add stores them and the
 * integer indexer casts them back to that type.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	public class AssociateToCategoryCollection:CollectionBase
	{
		public AssociateToCategoryCollection()
		{
		}

		public void Add(AssociateToCategoryInterface Relation)
		{
			List.Add(Relation);
		}

		public void Remove(int index)
		{

		}

		public AssociateToCategoryInterface this[int index]
		{
			get
			{
				return (AssociateToCategoryInterface)List[index];
			}
		}

		public AssociateToCategoryInterface this[String name]
		{
			get
			{
				return (AssociateToCategoryInterface)List[IndexOf(name)];
			}
		}

		public int IndexOf(String name)
		{
			for(int i = 0;i<Count;i++)
			{
			
			}	
			return -1;
		}

		public int IndexOf(Int64 id)
		{
			for(int i = 0;i<Count;i++)
			{
			
			}	
			return -1;
		}



		/// <summary>
		/// Scans in insertion order and returns true at the first item whose Equals accepts
		/// Relation, so the result depends on how that type defines equality; an empty collection
		/// gives false.
		/// </summary>
		public Boolean Contains(AssociateToCategoryInterface Relation)
		{
			for(int i =0;i<Count;i++)
			{
				if(this[i].Equals(Relation))
					return true;
			}
			return false;

		}
	}
}
