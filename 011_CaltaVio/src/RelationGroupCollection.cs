/*
 * Stores RelationGroupInterface items in a CollectionBase list: Add appends them, the indexer
 * casts them back, and Contains returns true at the first item whose Equals accepts the argument.
 */
using System;
using System.Collections;

namespace CaltaVio
{
	public class RelationGroupCollection:CollectionBase
	{
		public RelationGroupCollection()
		{
		}

		public void Add(RelationGroupInterface relationGroup)
		{
			List.Add(relationGroup);
		}

		public void Remove(int index)
		{

		}

		public RelationGroupInterface this[int index]
		{
			get
			{
				return (RelationGroupInterface)List[index];
			}
		}


		public Boolean Contains(RelationGroupInterface relationGroup)
		{
			for(int i =0;i<Count;i++)
			{
				if(this[i].Equals(relationGroup))
					return true;
			}
			return false;

		}
	}
}
